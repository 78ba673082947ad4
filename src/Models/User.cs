/*
 * User entity whose Required attributes supply the messages shown when a form field is left empty.
 * A separate UserMetaData class repeats the same properties with different messages and marks
 * email as an email address.
 */
namespace ralriTor.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    public partial class User
    {
        /// <summary>
        /// Starts the collection empty so a new User never has a null wlists.
        /// </summary>
        public User()
        {
            this.wlists = new HashSet<wlist>();
        }
    
        /// <summary>
        /// Login, availabilitycheck and wishlist rows all key on this name.
        /// </summary>
        [Required(ErrorMessage = "Fill  User Name")]
        public string Usedname { get; set; }
        [Required(ErrorMessage = "Fill FirstName")]
        public string fname { get; set; }
        [Required(ErrorMessage = "Fill Last Name")]
        public string lname { get; set; }
        [Required(ErrorMessage = "Fill Email ")]
        public string email { get; set; }
        /// <summary>
        /// Holds the typed password until signup replaces it with a hash.
        /// </summary>
        [Required(ErrorMessage = "Fill Password")]
        public string pwd { get; set; }
        [Required(ErrorMessage = "Fill Address")]
        public string address { get; set; }
        [Required(ErrorMessage = "Fill Cnic")]
        public string cnic { get; set; }
        [Required(ErrorMessage = "Fill Cell No")]
        public string cell { get; set; }
    
        public virtual ICollection<wlist> wlists { get; set; }
    }




    public partial class UserMetaData
    {

        [Required(ErrorMessage = "Enter  User Name")]
        public string Usedname { get; set; }

        [Required(ErrorMessage = "Enter  First Name")]
        public string fname { get; set; }
        [Required(ErrorMessage = "Enter  Last Name")]
        public string lname { get; set; }
        /// <summary>
        /// DataType only describes the value for display and templates; it does not check the email
        /// format.
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [Required(ErrorMessage = "Enter   Email")]
        public string email { get; set; }
        [Required(ErrorMessage = "Enter  Password")]
        public string pwd { get; set; }
        [Required(ErrorMessage = "Enter  User Address")]
        public string address { get; set; }
        [Required(ErrorMessage = "Enter  User CNIC")]
        public string cnic { get; set; }
        [Required(ErrorMessage = "Enter  User Cell Num")]
        public string cell { get; set; }



    }




}
