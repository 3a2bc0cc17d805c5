/*
 * A name and value pair, filled by the constructor, used as an element of FPayModel's ToSet array.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class ToSet
    {
        public ToSet(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string name { get; set; }
        public string value { get; set; }
    }
}
