using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty
{
    /// <summary>
    /// Pobieranie pozycji dokumentu (dokumentu z ERP lub zamówienia)
    /// </summary>
    public interface IPobieraniePozycjiDokumentu
    {
        IList<IPozycjaDokumentuBll> PobierzPozycjeDokumentu(DokumentBazowy dokument, IKlient aktualnyKlient);
    }
}
