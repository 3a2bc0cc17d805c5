/*
 * Common fields of an address record, plus FullStreet, a derived street line.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public abstract class AddressBaseDto
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string HomeNumber { get; set; }

        public string LocalNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string Nip { get; set; }

        public bool OneTimeAddress { get; set; }

        /// <summary>
        /// Ulica z numerem budynku i lokalu, np. "Polna 12/4"
        /// </summary>
        public string FullStreet
        {
            get
            {
                // Missing parts drop out: Street " Polna ", HomeNumber "12", LocalNumber " 4 "
                // gives "Polna 12/4"; a null Street gives "12", and both null give "".
                var fullStreet = (Street?.Trim() + " " + HomeNumber?.Trim()).Trim();
                // A blank or whitespace LocalNumber adds no slash.
                if (!string.IsNullOrWhiteSpace(LocalNumber))
                {
                    fullStreet += "/" + LocalNumber.Trim();
                }
                return fullStreet;
            }
        }
    }
}
