namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Wpis punktów klienta.
    /// </summary>
    public class ClientPointsBll
    {
    }
}
