/*
 * Holds an attribute with an id, a name and a symbol derived from that name.
 */
namespace EvroTec.Hurt.Api.SdkModel.Attribute
{
    public class AttributeApi
    {
        public AttributeApi()
        {
        }

        public AttributeApi(string nazwa, int id = 0)
        {
            this.Id = id;
            this.Nazwa = nazwa;
            // Example: " Red " becomes "red". A null nazwa throws NullReferenceException.
            this.Symbol = nazwa.Trim().ToLower();
        }

        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string Symbol { get; set; }
    }
}
