/*
 * Describes a country by name and symbol, with synchronization and visibility flags.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class CountryDto
    {
        /// <summary>
        /// Only Visible is set to true here. Synchronized stays false and Id stays 0.
        /// </summary>
        public CountryDto()
        {
            this.Visible = true;
        }

        public CountryDto(string countrySymbol, string countryName = "", bool isSynchronized = true, bool visible = true)
        {
            this.Name = countryName;
            this.Symbol = countrySymbol;
            this.Synchronized = isSynchronized;
            this.Visible = visible;
        }

        public long Id { get; set; }

        public string Name { get; set; }

        public virtual string Symbol { get; set; }

        public bool Synchronized { get; set; }

        public bool Visible { get; set; }

        public override string ToString()
        {
            // Returns an empty string when Name is null.
            return Name ?? "";
        }
    }
}
