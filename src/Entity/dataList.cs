/*
 * A plain code and name pair with no behavior of its own.
 */
namespace Dorvarex.Entity
{
    public class dataList
    {

        public string Code { get; set; }
        public string Name { get; set; }
    }
}
