/*
 * Admin account with an Id, a username and a password, checked at login.
 */
namespace MvcApplication2.Models
{
    public class admin
    {
        public int Id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }
}
