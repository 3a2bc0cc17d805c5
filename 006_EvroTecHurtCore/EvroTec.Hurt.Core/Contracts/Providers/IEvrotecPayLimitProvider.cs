/*
 * Declares one check that takes a client's nip string and returns a bool.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IEvrotecPayLimitProvider
{
    bool CheckIfClientIsBlockedEvrotecPay(string nipClient);
}
