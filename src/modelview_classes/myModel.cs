/*
 * View model that carries one tour, one tourist, a list of tours and three counts to a view
 * together. It only holds values and runs no queries.
 */
using System.Collections.Generic;
using System.Web;

namespace MvcApplication2.Models.modelview_classes
{
    public class myModel
    {
        public tour tours { get; set; }
        public tourist tourists { get; set; }
        public List<tour> list { get; set; }
        public int active { get; set; }
        public int total { get; set; }
        public int male { get; set; }
    }
}
