/*
 * Links a client category to a visibility rule as required or optional, and builds a deterministic
 * id from the category, visibility type, parent and flag.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Visibility
{
    public class ClientCategoriesVisibilityDto
    {
        public long Id { get; set; }
        public long ParentId { get; set; }
        public long ClientCategoryId { get; set; }
        public RodzajWidocznosci VisibilityType { get; set; }
        public bool Required { get; set; }

        public static long WyliczId(long idKategorii,RodzajWidocznosci widocznosc, long idParenta, bool wymagany)
        {
            // The enum and bool are formatted by name, so category 5, parent 7 and required true
            // give the key 5_<type name>_7_True; changing the order or format changes every id.
            return TypeExtensions.WygenerujIDObiektuSHAWersjaLong($"{idKategorii}_{widocznosc}_{idParenta}_{wymagany}");
        }
    }
}
