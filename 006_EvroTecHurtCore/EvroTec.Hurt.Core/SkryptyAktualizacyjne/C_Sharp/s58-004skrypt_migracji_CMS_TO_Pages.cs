using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model48.Dependency;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_004 : ISkryptAktualizujacy
    {
        #region Pola

        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();

        #endregion Pola

        #region Metody publiczne

        /// <summary>
        /// Ends without changes when the order-preview page, or the row holding the waybills
        /// control, is missing.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            var orderPreviewPageElement = GetOrderPreviewPage();
            if (orderPreviewPageElement == null)
                return;

            var rowWithControls = GetRowWithControls(orderPreviewPageElement.Id);
            if (rowWithControls == null)
                return;
            AddControlToPage(rowWithControls);
        }

        #endregion Metody publiczne

        #region Metody prywatne

        private Tresc GetOrderPreviewPage() => 
            _dataAccess.Pobierz<Tresc>(_clientManager.SztucznyAdministrator(), x => x.Symbol == "order-preview").FirstOrDefault();

        private TrescWiersz GetRowWithControls(long pageId)
        {
            var typeStore = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.DocumentWaybillsPreviewControl";
            // LIKE with wildcards matches the type name wherever it sits inside TypWlasciwy. Only
            // the first match is used, and with none controlId is 0.
            var controlId = _dataAccess.PobierzWgSql<int>($"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{typeStore}%'").FirstOrDefault();
            var control = _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator())
                .Where(x => x.Id == controlId)
                .FirstOrDefault();
            if (control == null)
                return null;
            // The row must be a child of the page and the parent of the waybills control.
            return _dataAccess.Pobierz<TrescWiersz>(_clientManager.SztucznyAdministrator(), x => x.ParentId == pageId && x.Id == control.ParentId).FirstOrDefault();
        }

        private void AddControlToPage(TrescWiersz row)
        {
            // The row holds at least the waybills control, so Max has a value. The new control
            // takes the next position after the last one, e.g. 3 becomes 4.
            var max = _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator(), x => x.ParentId == row.Id)
                .Max(x => x.Kolejnosc) + 1;
            var control = new TrescKolumna()
            {
                ParentId = row.Id,
                OpisKontenera = "Załączniki",
                TypWlasciwy = System.Type.GetType("EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.OrderAttachmentsControl,EvroTec.Hurt.Web.Site2"),
                ParametryDynamiczne = new Dictionary<string, object>
                {
                    { "AcordionNazwa", "<i class=\"fas fa-paperclip mr-1\"></i> Załączniki" },
                    { "SposobGrupowania", "Taby" },
                    { "AcordionZwiniety", "True" },
                },
                Aktywny = true,
                Dostep = AccesLevel.Registered,
                Kolejnosc = max
            };

            _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator());
        }

        #endregion Metody prywatne
    }
}
