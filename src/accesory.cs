/*
 * An entity that holds nothing but its Id key.
 */
namespace MvcApplication2.Models
{
    public class accesory
    {
        public int Id { get; set; }
    }
}
