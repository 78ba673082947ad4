/*
 * Car entity with a string id, an optional price, and the wishlist rows that point at it.
 */
namespace ralriTor.Models
{
    using System;
    using System.Collections.Generic;

    public partial class Car
    {
        public Car()
        {
            // Starts the collection empty so code can add to wlists on a new Car without a null
            // check.
            this.wlists = new HashSet<wlist>();
        }

        public string cid { get; set; }
        public string model { get; set; }
        public string company { get; set; }

        public Nullable<int> price { get; set; }
        public string addingdate { get; set; }
        public string image { get; set; }

        
        public virtual ICollection<wlist> wlists { get; set; }
    }

 
}
