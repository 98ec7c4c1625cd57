/*
 * Holds a code and a libelle string, with no behavior of its own.
 */
namespace Dorvarex.Entity
{
    public class ICS
    {

        public string code { get; set; }
        public string libelle { get; set; }
    }
}
