/*
 * Reads product-replacement links from the ProduktyZamienniki table through the ORM connection of
 * the injected data access. One query builds the set of product ids that have any replacement,
 * counting the replacement side only for two-way links, and obtains it through the injected cache
 * under the key "zamienniki". The other returns the replacement ids for one product, choosing its
 * SQL by the requested display type.
 */
using System.Collections.Generic;
using System.Linq;

using ServiceStack.OrmLite;

using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.BLL
{
    public class ZamiennikiDostep : IZamiennikiDostep
    {
        readonly DostepDane.IDaneDostep dataAccess;
        private readonly ICacheBll cache;

        public ZamiennikiDostep(DostepDane.IDaneDostep dataAccess
            , ICacheBll cache)
        {
            this.dataAccess = dataAccess;
            this.cache = cache;
        }

        public HashSet<long> PobierzProduktyZzamiennikami()
        {
            HashSet<long> result = cache.PobierzObiekt(() =>
            {
                // Union removes duplicates, so an id that is both a product and a two-way
                // replacement appears once.
                string komenda = "select ProduktId from ProduktyZamienniki union select ZamiennikId from ProduktyZamienniki where Dwustronny=1";
                return dataAccess.DbORM.SqlList<long>(komenda).ToHashSet();
            }, "zamienniki");
            return result;
        }

        public HashSet<long> PobierzZamiennikiDlaProduktu(TypProduktuDoWiswietlania typ, ProduktBazowy produkt)
        {
            string komenda = string.Empty;
            switch (typ)
            {
                case TypProduktuDoWiswietlania.Zamiennik:
                    komenda = "select ZamiennikId from ProduktyZamienniki where produktid = @id union " +
                        "select ProduktId from ProduktyZamienniki where Dwustronny=1 and ZamiennikId = @id";
                    break;
                case TypProduktuDoWiswietlania.ProduktPodstawowy:
                    // Only one-way links are returned here, so two-way pairs are left out.
                    komenda = "select ZamiennikId from ProduktyZamienniki where produktid = @id and Dwustronny=0";
                    break;
                case TypProduktuDoWiswietlania.WoryginalnyIjegoZamiennik:
                    komenda = "select ZamiennikId from ProduktyZamienniki where Dwustronny=1 and produktid = @id union " +
                        "select ProduktId from ProduktyZamienniki where Dwustronny=1 and ZamiennikId = @id";
                    break;
            }
            // A null product binds a null id, which matches no row under these equality filters.
            HashSet<long> result = dataAccess.DbORM.SqlList<long>(komenda, new { id = produkt?.bazoweID }).ToHashSet();

            return result;
        }
    }
}
