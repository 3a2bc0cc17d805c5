/*
 * Region record linked to a country by CountryId, with visibility and synchronization flags.
 */
namespace EvroTec.Hurt.Api.SdkModel.Address
{
    public class RegionDto
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public long CountryId { get; set; }

        public bool Synchronized { get; set; }
    }
}
