/*
 * Identifies which online payment provider an implementation stands for.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IPaymentProvider
    {
        ProviderPlatnosciOnline Provider { get; }
    }
}
