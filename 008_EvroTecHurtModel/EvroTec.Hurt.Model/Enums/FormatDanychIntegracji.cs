/*
 * Integration data formats: XML, CSV, JSON and EPP, valued 0 to 3.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum FormatDanychIntegracji
	{
		XML = 0,
		CSV = 1,
		JSON = 2,
		EPP = 3
	}
}
