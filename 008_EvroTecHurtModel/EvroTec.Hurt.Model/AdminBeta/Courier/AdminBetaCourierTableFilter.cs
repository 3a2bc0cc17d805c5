/*
 * Holds two courier classes. The first has the fields editable in place in a courier row, Name and
 * Link. The second has the filter fields Id and Name, each with a display name and an editor kind.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Courier
{
    public class AdminBetaCourierObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
    {
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Name { get; set; }

        [FriendlyName("Link")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Link { get; set; }
    }


    [FriendlyName("Kurierzy")]
    public class AdminBetaCourierTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Id is long? so it can hold no value, unlike the long Id column of
        /// AdminBetaCourierTableModel.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string? Name { get; set; }

    }
}
