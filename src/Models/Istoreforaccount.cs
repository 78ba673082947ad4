using System.Collections.Generic;
using System.Web;

namespace ralriTor.Models
{
    public interface Istoreforaccount
    {
      bool login(string n, string p);
      bool login1(string n1, string p1);
      void signup(User obj);
      bool availabilitycheck(string n);
      void addtowisllist(string idy, string caridy);
      List<wlist> showlist(string id);
      Car buynow(string id);


    }
}
