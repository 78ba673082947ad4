/*
 * Wishlist row linking a user name (Uid) to a car id (Cid).
 */
namespace ralriTor.Models
{
    public partial class wlist
    {

        public int Id { get; set; }
    
        public string Uid { get; set; }
        public string Cid { get; set; }
    
        public virtual Car Car { get; set; }
        public virtual User User { get; set; }
    }
}
