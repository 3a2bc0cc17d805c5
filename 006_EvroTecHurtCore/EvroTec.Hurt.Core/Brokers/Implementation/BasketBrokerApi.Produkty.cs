using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Brokers.Implementation
{
    public partial class BasketBrokerApi
    {
        /// <summary>
        /// Produkty klienta, których klucz (Id, kod kreskowy albo kod) jest wśród podanych kluczy
        /// </summary>
        private IList<ProduktKlienta> GetMatchingsProducts(ApiProductKeyType productKeyType, List<string> productKeys, ClientDto client)
        {
            Expression<Func<ProduktKlienta, bool>> matchingProducts = null;

            switch (productKeyType)
            {
                case ApiProductKeyType.Id:
                    var ids = productKeys.Select(long.Parse).ToList();
                    matchingProducts = x => ids.Contains(x.Id);
                    break;
                case ApiProductKeyType.Barcode:
                    matchingProducts = x => productKeys.Contains(x.KodKreskowy);
                    break;
                case ApiProductKeyType.Kod:
                    matchingProducts = x => productKeys.Contains(x.Kod);
                    break;
            }

            return dataAccess.Pobierz(client.LanguageId, PobierzKlienta(client), matchingProducts);
        }

        /// <summary>
        /// Klient platformy o Id klienta z API (koszyki i zamówienia działają na IKlient)
        /// </summary>
        private IKlient PobierzKlienta(ClientDto client)
        {
            return dataAccess.PobierzPojedynczy<Klient>(client.Id);
        }
    }
}
