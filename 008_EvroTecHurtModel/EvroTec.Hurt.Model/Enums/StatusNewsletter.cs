namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Stan wysyłki kampanii newslettera.
    /// </summary>
    public enum StatusNewsletter
    {
        Wyslane = 1
    }
}
