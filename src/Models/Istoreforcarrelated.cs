/*
 * Contract for the car catalogue, implemented by carsrelated: add, fetch, update and delete cars,
 * list cars by maker, by "Latest" or all, and the wishlist methods.
 */
using System.Collections.Generic;
using System.Web;

namespace ralriTor.Models
{
    public interface Istoreforcarrelated
    {

       void addcar(Car obj);
        Car searchforupdate(string id);
       void updatecar(Car obj1);
        void deletecar(string id);
       
        List<Car> showbmw();
         List<Car> shownissan();
         List<Car> showford();
        List<Car> showsuzuki();
        List<Car> showtoyota();
         List<Car> showmercedes();
         List<Car> showLatest();
       

        List<Car> Showcars();

        void addtowishlist(string carid, string id);

        List<wlist> showlist(string id);
    }




}
