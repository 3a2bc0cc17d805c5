namespace EvroTec.Hurt.Core.Contracts.Attributes.Patch
{
    /// <summary>
    /// Pole klienta zmieniane częściową aktualizacją (patch).
    /// </summary>
    public enum ClientPatchAttribute
    {
    }
}
