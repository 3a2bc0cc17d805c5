namespace EvroTec.Hurt.Core.Contracts.Attributes.Patch
{
    /// <summary>
    /// Pole pozycji koszyka zmieniane częściową aktualizacją (patch).
    /// </summary>
    public enum BasketItemPatchAttribute
    {
    }
}
