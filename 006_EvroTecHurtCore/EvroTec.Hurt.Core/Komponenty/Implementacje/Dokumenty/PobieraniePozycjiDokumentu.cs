/*
 * Returns the positions of a document as IPozycjaDokumentuBll objects, reading them through the
 * injected IDaneDostep. A null document gives an empty list instead of a query.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using Unity;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje.Dokumenty
{
    public class PobieraniePozycjiDokumentu : IPobieraniePozycjiDokumentu
    {
        private readonly IDaneDostep _daneDostep;

        [InjectionConstructor]
        public PobieraniePozycjiDokumentu(IDaneDostep daneDostep)
        {
            _daneDostep = daneDostep;
        }

        public IList<IPozycjaDokumentuBll> PobierzPozycjeDokumentu(DokumentBazowy dokument, IKlient aktualnyKlient)
        {
            if (dokument == null)
            {
                return new List<IPozycjaDokumentuBll>();
            }

            // An Id above zero, such as 5, reads DokumentyPozycje rows. An Id of 0 or below reads
            // ZamowieniaProduktyBLL rows. Both are filtered on DokumentId equal to that same Id,
            // and the document itself is passed along to Pobierz.
            if (dokument.Id > 0)
            {
                return PobierzPozycjeDokumentu<DokumentyPozycje>(dokument, aktualnyKlient);
            }

            return PobierzPozycjeDokumentu<ZamowieniaProduktyBLL>(dokument, aktualnyKlient);
        }

        /// <summary>
        /// Casts each row of the chosen entity type to the shared interface, so both branches
        /// return the same list type.
        /// </summary>
        private IList<IPozycjaDokumentuBll> PobierzPozycjeDokumentu<TPozycja>(DokumentBazowy dokument,
            IKlient aktualnyKlient) where TPozycja : class, IPozycjaDokumentuBll, new() =>
            _daneDostep.Pobierz<TPozycja>(aktualnyKlient, x => x.DokumentId == dokument.Id, dokument).Select(x =>
                (IPozycjaDokumentuBll)x).ToList();
    }
}
