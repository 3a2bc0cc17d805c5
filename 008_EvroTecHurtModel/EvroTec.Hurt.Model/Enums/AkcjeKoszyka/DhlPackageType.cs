/*
 * DHL shipment kinds: a package (0) or a pallet (1).
 */
namespace EvroTec.Hurt.Model.Enums.AkcjeKoszyka
{
	public enum DhlPackageType
	{
		Package = 0,
		Pallet = 1
	}
}
