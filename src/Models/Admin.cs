/*
 * Admin record holding id, name, email and password, as read by adminlogin.
 */
namespace ralriTor.Models
{
    public partial class Admin
    {
        public string AId { get; set; }
        public string Aname { get; set; }
        public string Aemail { get; set; }
        public string Apwd { get; set; }
    }
}
