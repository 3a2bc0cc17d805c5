using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery
{
    /// <summary>
    /// Produkt klienta zbudowany na podstawie produktu bazowego pod własnym Id: kopia pól produktu, cechy i ceny poziomów
    /// kopiowane osobno, aby zmiany produktu wirtualnego nie zmieniały produktu bazowego.
    /// </summary>
    public class ProduktKlientaWirtualny : ProduktKlienta
    {
        public ProduktKlientaWirtualny(ProduktBazowy produktBazowy, IKlient klient, long id) : base(produktBazowy, klient)
        {
            IdCechPRoduktu = produktBazowy.IdCechPRoduktu == null ? new HashSet<long>() : new HashSet<long>(produktBazowy.IdCechPRoduktu);
            CenyPoziomy = produktBazowy.CenyPoziomy?.ToDictionary(x => x.Key, x => new CenaPoziomu { Netto = x.Value.Netto });
            bazoweID = produktBazowy.Id;
            Id = id;
        }
    }
}
