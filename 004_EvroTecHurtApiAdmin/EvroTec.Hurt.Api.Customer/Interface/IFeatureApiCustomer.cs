/*
 * Interface with no members, so implementing classes take on no obligations.
 */
namespace EvroTec.Hurt.Api.Customer.Interface
{
    public interface IFeatureApiCustomer
    {
    }
}
