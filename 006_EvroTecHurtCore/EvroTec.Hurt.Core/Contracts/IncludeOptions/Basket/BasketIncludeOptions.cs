namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Basket
{
    /// <summary>
    /// Co dołączyć przy pobieraniu koszyków.
    /// </summary>
    public class BasketIncludeOptions
    {
    }
}
