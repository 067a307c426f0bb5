/*
 * Contract for admin login, account upkeep, the tourist list and the tourist counts, implemented
 * by adminHandeler.
 */
using System.Collections.Generic;

namespace MvcApplication2.Models.interfaces
{
   public interface adminInterface
    {
        int login(string u, string p);

         void add(admin a);

        void delete(string u);

         List<admin> view();
        void change(string old, string n, int id);

        List<tourist> viewUsers();
        /// <summary>
        /// Declared with setters, so an implementation must supply one even when, as in
        /// adminHandeler, the value is only computed.
        /// </summary>
        int active { get; set; }
        int total { get; set; }
        int male { get; set; }
    }
}
