/*
 * Contract for tourist registration, removal, login, sign-out and booking cancellation,
 * implemented by tourHandeler.
 */
namespace MvcApplication2.Models.interfaces
{
    public interface tourInterface
    {
        void add(tourist t);

        void delete(string username);

        int login(string u, string p);
        void cancel(string tn, int id);

        void signout(int i);
    }
}
