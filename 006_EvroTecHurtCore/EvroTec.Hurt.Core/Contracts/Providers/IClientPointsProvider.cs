/*
 * Contract for client points: read, add and remove entries, sum them as a decimal, and check
 * access, where the exception flag defaults to true.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IClientPointsProvider
{
    List<ClientPointsBll> Get(IKlient client);
    void Add(List<ClientPointsBll> clientPoints);
    bool ClientHasAccessToPoints(IKlient client, bool exception = true);
    void Remove(long clientId);
    decimal GetSum(IKlient client);
}
