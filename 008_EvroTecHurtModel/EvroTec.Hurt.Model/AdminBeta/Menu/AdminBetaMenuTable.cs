/*
 * Pairs the filter and row classes of the menu admin table. ID and name can both be ordered and
 * filtered, and only the name names an inline edit property.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.Menu
{
	[FriendlyName("Menu")]
	public class AdminBetaMenuTableFilter : Web.AdminBeta.ObjectTable.AdminBetaObjectTableFilter
	{
		/// <summary>
		/// Menu IDs are long, so the filter uses long? to match the row's long Id while still
		/// allowing no value.
		/// </summary>
		[FriendlyName("ID")]
		[WymuszonyTypEdytora(TypEdytora.Liczba)]
		public long? Id { set; get; }
		
		[FriendlyName("Nazwa")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Name { get; set; }
	}
	
    public class AdminBetaMenuTableModel : Web.AdminBeta.ObjectTable.AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaMenuTableFilter.Id))]
        public long Id { get; set; }
        
        [FriendlyName("Nazwa")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
        	InlineEditPropertyName = nameof(Name),
        	FilterPropertyName = nameof(AdminBetaMenuTableFilter.Name))]
        public string Name { get; set; }
    }
}
