/*
 * Defines the filter fields of the individualization admin table. Each property carries a display
 * label and a forced editor kind. The individualization type takes its choice list from an enum,
 * and the attribute takes its list from an API path.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Individualization;

namespace EvroTec.Hurt.Model.AdminBeta.Individualization
{
	[FriendlyName("Indywidualizacje")]
	public class AdminBetaIndividualizationTableFilter : Web.AdminBeta.ObjectTable.AdminBetaObjectTableFilter
	{
		[FriendlyName("ID")]
		[WymuszonyTypEdytora(TypEdytora.Liczba)]
		public int? Id { set; get; }
		
		[FriendlyName("Nazwa")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Name { get; set; }
		
		[FriendlyName("Rodzaj indywidualizacji")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(IndividualizationType))]
		public IndividualizationType? IndividualizationType { get; set; }
		
		[FriendlyName("Aktywna")]
		[WymuszonyTypEdytora(TypEdytora.PoleBool)]
		public bool? Active { set; get; }
		
		[FriendlyName("Atrybut")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[PobieranieSlownikaApi("/api3/attribute/dictionary")]
		public int? AttributeId { get; set; }
	}
}
