using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Update script that rewrites the transfer-description template on every transfer-info control
    /// for online document payment.
    /// </summary>
    public class s57_005 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();

        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();

        private readonly string PaymentTransferInfoControlType =
            "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentOnlinePayment.DocumentOnlinePaymentTransferInfo";

        public void Uruchom(IQueryWrapper dbContext)
        {
            UpdatePaymentTransferInfoControls();
        }

        private void UpdatePaymentTransferInfoControls()
        {
            foreach (var control in GetPaymentTransferInfoControls())
            {
                SetParameters(control);
                _dataAccess.AktualizujPojedynczy(control, _clientManager.SztucznyAdministrator());
            }
        }

        private TrescKolumna[] GetPaymentTransferInfoControls()
        {
            // The LIKE has wildcards on both sides, so any row whose type name contains the full
            // type string matches. Ids come back as int and are widened to long to compare with
            // TrescKolumna.Id.
            var ids = _dataAccess.PobierzWgSql<int>(@"SELECT Id FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%" + PaymentTransferInfoControlType + "%'").Select(x => (long)x).ToArray();
            // All TrescKolumna rows are loaded, then only those with a matched Id are kept.
            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).Where(x => ids.Contains(x.Id)).ToArray();
        }

        private void SetParameters(TrescKolumna control)
        {
            // Only controls that already have this key get the new template. The rest are left
            // unchanged but are still saved.
            if (control.ParametryDynamiczne.TryGetValue("WzorFormatowaniaOpisuPrzelewu", out var value))
            {
                control.ParametryDynamiczne["WzorFormatowaniaOpisuPrzelewu"] = "{% for dok in Documents %}{{ dok.Name }} ({{dok.Value }}) _ {% endfor %}";
            }
        }
    }
}
