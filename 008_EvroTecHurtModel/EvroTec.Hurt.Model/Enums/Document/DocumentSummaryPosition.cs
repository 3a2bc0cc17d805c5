/*
 * Places a document's summary above (0, the default) or below (1) its table.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Document
{
    public enum DocumentSummaryPosition
    {
        [FriendlyName("Nad tabelą")]
        Top = 0,
        [FriendlyName("Pod tabelą")]
        Bottom = 1
    }
}
