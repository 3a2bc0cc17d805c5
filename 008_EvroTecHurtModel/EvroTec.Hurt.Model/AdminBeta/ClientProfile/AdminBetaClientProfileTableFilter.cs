/*
 * Defines the filter and the columns of the per-client profile table, built like the default
 * profile table but with a client added and no ForLoggedIn field. Raw Id, ClientId and Type sit
 * beside the shown columns, which link to filter properties by name.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.ClientProfile
{
    [FriendlyName("Profile klientów")]
    public class AdminBetaClientProfileTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Several clients can be picked at once; their choices come from the named dictionary API
        /// path.
        /// </summary>
        [FriendlyName("Klient")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.PobieranieSlownikaApi("/api3/client/dictionary")]
        public long[] ClientIds { get; set; }

        [FriendlyName("Dane dodatkowe")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Additional { get; set; }

        [FriendlyName("Typ ustawienia")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.SlownikZEnuma(typeof(TypUstawieniaKlienta))]
        public TypUstawieniaKlienta[] Types { get; set; }

        [FriendlyName("Wartość")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ValueJSON { get; set; }
    }

    [FriendlyName("Profile klientów")]
    public class AdminBetaClientProfileTableModel : AdminBetaObjectTableModelWithActions
    {
        public string Id { get; set; }

        public long ClientId { get; set; }

        public Enums.TypUstawieniaKlienta Type { get; set; }

        /// <summary>
        /// Client is the displayed text for the row while ClientId holds the number; the column
        /// filters through ClientIds, the long array in the filter above.
        /// </summary>
        [FriendlyName("Klient")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ClientIds")]
        public string Client { get; set; }

        [FriendlyName("Dane dodatkowe")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Additional")]
        public string Additional { get; set; }

        /// <summary>
        /// Displays the type as text and filters by the Types array, as in the default profile
        /// table.
        /// </summary>
        [FriendlyName("Typ ustawienia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Types")]
        public string TypeFriendlyName { get; set; }

        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ValueJSON")]
        public string ValueJSON { get; set; }
    }
}
