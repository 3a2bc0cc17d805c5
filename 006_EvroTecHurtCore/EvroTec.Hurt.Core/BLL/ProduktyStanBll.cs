using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Stany produktów (ProduktStan) po złożeniu zamówienia i partie produktów (PartieStany).
    /// </summary>
    public class ProduktyStanBll : IProduktyStanBll
    {
        private readonly IDaneDostep daneDostep;

        public ProduktyStanBll(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Rezerwacja: stan w magazynie realizującym zamówienie maleje o zamówioną ilość przeliczoną na jednostkę podstawową. </summary>
        public void AktualizujStany(Zamowienie zamowienie, List<ZamowieniaProduktyBLL> zamowioneProdukty)
        {
            foreach (var p in zamowioneProdukty)
            {
                daneDostep.DbORM.ExecuteSql(
                    @"UPDATE ProduktStan SET Stan = Stan - @ilosc * COALESCE((SELECT PrzelicznikIlosc FROM ProduktJednostka WHERE ProduktId = @ProduktIdBazowy AND JednostkaId = @JednostkaMiary), 1)
                      WHERE ProduktId = @ProduktIdBazowy AND MagazynId = (SELECT Id FROM Magazyn WHERE Symbol = @magazyn)",
                    new { ilosc = p.PozycjaDokumentuIlosc.Wartosc, p.ProduktIdBazowy, p.JednostkaMiary, magazyn = zamowienie.MagazynRealizujacy });
            }
        }

        /// <summary> Usuwa partie sprzedane w zamówieniu. </summary>
        public void UsunPartie(HashSet<long?> idPartii)
        {
            daneDostep.DbORM.ExecuteSql($"DELETE FROM PartieStany WHERE Id IN ({string.Join(", ", idPartii.Where(x => x.HasValue))})");
        }
    }
}
