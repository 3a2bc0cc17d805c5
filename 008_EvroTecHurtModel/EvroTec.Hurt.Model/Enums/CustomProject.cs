/*
 * Custom project choice: Brak (0) or Wheels (1), which CustomProjectInterface ties to
 * IWheelsProvider.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.CustomProjects;

namespace EvroTec.Hurt.Model.Enums
{
	public enum CustomProject
	{
		Brak = 0,
		[CustomProjectInterface(typeof(IWheelsProvider))]
		Wheels = 1
	}
}
