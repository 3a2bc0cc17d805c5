/*
 * Carries a hash, a tax ID and a timestamp, all kept as plain strings.
 */
namespace EvroTec.Translator.Model.Contract.Dto
{
    public class AuthorizationDto
    {
        public string Hash { get; set; }

        public string TaxId { get; set; }

        public string Timestamp { get; set; }
    }
}
