/*
 * Contract for client-to-product links of a given Relation: list product ids, add one link, or
 * remove one link.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IClientProductRelatedProvider
{
    long[] GetProducts(long clientId, Relation relation);
    void Add(long clientId, long productId, Relation relation);
    void Remove(long clientId, long productId, Relation relation);
}
