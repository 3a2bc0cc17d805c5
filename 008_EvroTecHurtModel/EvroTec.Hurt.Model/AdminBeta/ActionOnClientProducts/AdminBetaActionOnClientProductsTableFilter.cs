/*
 * Declares the fields the admin table of actions on client products can be filtered by. Each
 * property pairs a FriendlyName with an editor type from TypEdytora. The nullable int and bool let
 * a field stay unset instead of defaulting to zero or false.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.ActionOnClientProducts
{
    [FriendlyName("Akcje na produktach klienta")]
	public class AdminBetaActionOnClientProductsTableFilter: AdminBetaObjectTableFilter
	{
        [FriendlyName("Id")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }
        
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? IsActive { get; set; }
        
        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.CzystyTekst)]
        public string Description { get; set; }
    }
}
