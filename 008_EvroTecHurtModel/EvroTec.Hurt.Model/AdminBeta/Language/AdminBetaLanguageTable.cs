/*
 * Pairs a filter class with a row class for the languages admin table. Each row column points at
 * its filter field through nameof, so renaming a filter property breaks the build instead of
 * leaving a stale string. The name, symbol and culture columns also name a property for inline
 * editing.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.Language
{
	[FriendlyName("Języki")]
	public class AdminBetaLanguageTableFilter : Web.AdminBeta.ObjectTable.AdminBetaObjectTableFilter
	{
		[FriendlyName("ID")]
		[WymuszonyTypEdytora(TypEdytora.Liczba)]
		public int? Id { set; get; }
		
		[FriendlyName("Nazwa")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Name { get; set; }
		
		[FriendlyName("Symbol")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Symbol { get; set; }
		
		/// <summary>
		/// When filtering, culture is picked from a list supplied by the API, but the inline edit
		/// model edits it as free text; both hold a string.
		/// </summary>
		[FriendlyName("Kultura")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[PobieranieSlownikaApi("/api3/adminBeta/language/dictionary/cultures")]
		public string Culture { get; set; }
	}
	
    [FriendlyName("Języki")]
    public class AdminBetaLanguageTableModel : Web.AdminBeta.ObjectTable.AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// The ID column can be ordered and filtered but names no inline edit property, unlike the
        /// three text columns below.
        /// </summary>
        [FriendlyName("ID")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaLanguageTableFilter.Id))]
        public int Id { get; set; }
        
        /// <summary>
        /// nameof(Name) refers to this class's own Name property, so it yields "Name", the same
        /// name that the inline edit model declares.
        /// </summary>
        [FriendlyName("Nazwa")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
        	InlineEditPropertyName = nameof(Name),
        	FilterPropertyName = nameof(AdminBetaLanguageTableFilter.Name))]
        public string Name { get; set; }
        
        [FriendlyName("Symbol")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
            InlineEditPropertyName = nameof(Symbol),
            FilterPropertyName = nameof(AdminBetaLanguageTableFilter.Symbol))]
        public string Symbol { get; set; }
        
        [FriendlyName("Kultura")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
            InlineEditPropertyName = nameof(Culture),
            FilterPropertyName = nameof(AdminBetaLanguageTableFilter.Culture))]
        public string Culture { get; set; }
    }
}
