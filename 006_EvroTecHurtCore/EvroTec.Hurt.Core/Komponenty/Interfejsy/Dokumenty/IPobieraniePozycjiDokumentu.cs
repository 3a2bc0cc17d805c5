using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy.Dokumenty
{
    /// <summary>
    /// Pobiera pozycje dokumentu (zamówienia z platformy albo dokumentu z ERP).
    /// </summary>
    public interface IPobieraniePozycjiDokumentu
    {
        IList<IPozycjaDokumentuBll> PobierzPozycjeDokumentu(DokumentBazowy dokument, IKlient aktualnyKlient);
    }
}
