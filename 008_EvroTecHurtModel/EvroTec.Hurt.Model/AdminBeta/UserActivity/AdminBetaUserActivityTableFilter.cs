/*
 * Holds the optional criteria for filtering the user activity history table. Each property is
 * nullable or a string, so it can stay unset, and its attributes give a label and an editor type.
 * Two criteria take their choices from a dictionary: ClientId from an API path, and MainEvent from
 * the values of the ZdarzenieGlowne enum.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.UserActivity
{
    /// <summary>
    /// The property names here are the targets of the FilterPropertyName strings in
    /// AdminBetaUserActivityTableModel, so a rename has to be mirrored there. Date is a plain
    /// string under the DateRange editor, unlike the model's DateTime? column. Parameter is a
    /// single string, while the model's matching column is a dictionary.
    /// </summary>
    [FriendlyName("Historia działań użytkowników")]
    public class AdminBetaUserActivityTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// ID
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// IP klienta
        /// </summary>
        [FriendlyName("IP klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ClientIp { get; set; }

        /// <summary>
        /// Email klienta
        /// </summary>
        [FriendlyName("Adres e-mail klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ClientEmail { get; set; }

        /// <summary>
        /// ID klienta
        /// </summary>
        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [AtrybutyKlas.Admin.PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        [FriendlyName("Data")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string Date { get; set; }

        /// <summary>
        /// Zdarzenie główne
        /// </summary>
        [FriendlyName("Zdarzenie główne")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [AtrybutyKlas.Admin.SlownikZEnuma(typeof(ZdarzenieGlowne))]
        public ZdarzenieGlowne? MainEvent { get; set; }

        /// <summary>
        /// Parametr
        /// </summary>
        [FriendlyName("Parametr")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Parameter { get; set; }
    }
}
