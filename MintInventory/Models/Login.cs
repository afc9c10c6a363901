/*
 * Groups a user name and password with the user ids, token, status code and error text of a login.
 */
using Newtonsoft.Json;

namespace MintInventory.Models
{
    public class Login
    {
        public Login() { }

        public string UserName { set; get; }

        public string Password { set; get; }

        public string UserID { set; get; }

        public string UserIDInGen4 { set; get; }

        public string Error { set; get; }

        public int Status { set; get; }

        public string Token { set; get; }
    }

}
