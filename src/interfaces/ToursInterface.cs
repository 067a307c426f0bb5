/*
 * Contract for listing tours, adding them, deleting them by key and updating them, implemented by
 * ToursHandeler.
 */
using System.Collections.Generic;

namespace MvcApplication2.Models.interfaces
{
    public interface ToursInterface
    {
        List<tour> view();
        void add(tour t);

        void delete(int id);

        void update(tour t);
    }
}
