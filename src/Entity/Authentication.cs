/*
 * Carries the user ID and password that the request factories write into authentication elements.
 */
namespace Dorvarex.Entity
{
    public class Authentication
    {

        public string userID { get; set; }
        public string pwd { get; set; }

    }
}
