/*
 * Contract with the single operation of adding a booking, implemented by bookingHandeler.
 */
using System.Web;

namespace MvcApplication2.Models.interfaces
{
    public interface bookingInterface
    {
        void add(booking b);
    }
}
