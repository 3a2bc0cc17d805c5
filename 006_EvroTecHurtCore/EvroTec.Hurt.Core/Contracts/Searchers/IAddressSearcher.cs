/*
 * Declares one method that takes a search phrase and an AdresKlienta list and returns an
 * AdresKlienta list.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Searchers
{
    public interface IAddressSearcher
    {

        List<AdresKlienta> FindAddresses(string searchPhrase, List<AdresKlienta> clientAddresses);

    }
}
