/*
 * Code and name of an optional guarantee, plus a chkBox flag.
 */
namespace Dorvarex.Entity
{
    public class OptionalGurantee
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool chkBox { get; set; }

    }
}
