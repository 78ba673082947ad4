/*
 * Contract for account, wishlist and single-car lookup operations, implemented by Accountrelated.
 */
using System.Collections.Generic;
using System.Web;

namespace ralriTor.Models
{
    public interface Istoreforaccount
    {
      bool login(string n, string p);
      bool adminlogin(string n, string p);
      void signup(User obj);
      bool availabilitycheck(string n);
      void addtowishlist(string carid, string id);
      List<wlist> showlist(string id);
      Car buynow(string id);


    }
}
