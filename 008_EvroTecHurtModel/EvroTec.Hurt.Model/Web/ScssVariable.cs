/*
 * Five string fields describing one SCSS variable, with the default and current values kept apart.
 */
namespace EvroTec.Hurt.Model.Web
{
	public class ScssVariable
	{
		public string VarName { get; set; }
		public string VarType { get; set; }
		public string Description { get; set; }
		public string DefaultValue { get; set; }
		public string Value { get; set; }

	}
}
