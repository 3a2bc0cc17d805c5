namespace EvroTec.Hurt.Core.Contracts.Attributes.Patch
{
    /// <summary>
    /// Pole koszyka zmieniane częściową aktualizacją (patch).
    /// </summary>
    public enum BasketPatchAttribute
    {
    }
}
