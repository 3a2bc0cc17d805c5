namespace EvroTec.Hurt.Helpers.ClientProfile
{
    /// <summary>
    /// Format, w jakim zapisana jest wartosc profilu klienta.
    /// </summary>
    public enum UserProfileValueSerializer
    {
        JSON
    }
}
