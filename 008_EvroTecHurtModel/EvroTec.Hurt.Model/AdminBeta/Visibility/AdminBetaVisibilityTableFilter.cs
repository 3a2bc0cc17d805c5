/*
 * Holds the optional criteria for filtering the visibility table: an object by name and ID, its
 * parent element by name and ID, and a client category. Names are matched as text and IDs as long
 * values. Every criterion is nullable or a string, so each one can stay unset.
 */
using System;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Visibility
{
    /// <summary>
    /// ClientCategoryId is the only criterion with a dictionary editor, and its choices are fetched
    /// from an API path. The other four use either a text field or a number editor.
    /// </summary>
    [FriendlyName("Widoczności")]
    public class AdminBetaVisibilityTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Obiekt
        /// </summary>
        [FriendlyName("Obiekt")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Object { get; set; }

        /// <summary>
        /// ID Obiektu
        /// </summary>
        [FriendlyName("ID Obiektu")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? ObjectID { get; set; }

        /// <summary>
        /// ID/nazwa obiektu nadrzędnego
        /// </summary>
        [FriendlyName("Obiekt nadrzędny")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ParentElement { get; set; }

        /// <summary>
        /// ID obiektu nadrzędnego
        /// </summary>
        [FriendlyName("ID Obiektu nadrzędnego")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? ParentElementID { get; set; }

        /// <summary>
        /// ID kategorii klienta
        /// </summary>
        [FriendlyName("Kategoria klienta")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [AtrybutyKlas.Admin.PobieranieSlownikaApi("/api3/adminBeta/visibility/dictionary")]
        public long? ClientCategoryId { get; set; }
    }
}
