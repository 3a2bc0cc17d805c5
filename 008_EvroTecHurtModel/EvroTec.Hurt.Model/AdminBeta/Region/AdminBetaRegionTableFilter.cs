/*
 * Declares the filter fields for the region admin table: a numeric id, name text, and two nullable
 * bool fields, Visible and Synchronized, each with a FriendlyName label and an editor kind forced
 * through WymuszonyTypEdytora.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Region
{
    [FriendlyName("Regiony")]
    public class AdminBetaRegionTableFilter : AdminBetaObjectTableFilter
    {

        [FriendlyName("ID")]
        [WymuszonyTypEdytora(Enums.TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(Enums.TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Widoczny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Visible { get; set; }

        [FriendlyName("Synchronizowany z ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Synchronized { get; set; }

   
    }
}
