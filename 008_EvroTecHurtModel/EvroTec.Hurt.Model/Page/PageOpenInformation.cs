/*
 * What is needed to open a page: the client's access level, the opening mode, and the content
 * symbol and id.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Page
{
    public class PageOpenInformation
    {
        public AccesLevel ClientAccess { get; set; }

        public SposobOtwieraniaModal PageOpeningMode { get; set; }

        public string ContentSymbol { get; set; }

        public long ContentId { get; set; }
    }
}
