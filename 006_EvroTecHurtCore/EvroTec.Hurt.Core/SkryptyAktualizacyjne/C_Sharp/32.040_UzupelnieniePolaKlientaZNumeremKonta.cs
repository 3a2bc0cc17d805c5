/*
 * Copies the PoleKlientaZNumeremKonta value from the dynamic parameters of the first active
 * payment-summary widget into the Ustawienie table, under the symbol given by the friendly name of
 * ConfigBLL.PoleKlientaZNumeremKonta. It does nothing if no such widget exists, if the value is
 * empty, or if a setting with that symbol already exists.
 */
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.HurtownieBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.SkryptyAktualizacyjne;
using EvroTec.Hurt.Core.Web.Database;
using EvroTec.Hurt.Model;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_040 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
        public void Uruchom(IQueryWrapper dbContext)
        {
            //wyciągamy wartość PoleKlientaZNumeremKonta z komponentu  EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.PodsumowaniePlatnosciDokumentow
            var wartoscZWidgeta = string.Empty;
            var klucz = "PoleKlientaZNumeremKonta";
            // The % on both ends makes the LIKE match any TypWlasciwy containing this type name,
            // whatever precedes or follows it.
            var typWidgeta = "%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.PodsumowaniePlatnosciDokumentow, EvroTec.Hurt.Web.Site2%";

            var widget = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(
                @"SELECT  Id, ParametryDynamiczne FROM TrescKolumna where TypWlasciwy like '"+ typWidgeta + "' AND Aktywny = 1")
                .Where(x => x.ParametryDynamiczne != null && 
                x.ParametryDynamiczne.ContainsKey(klucz) &&
                x.ParametryDynamiczne.TryGetValue(klucz, out var wartoscParametryDynamiczne)
                ).FirstOrDefault();
            if (widget == null)
                return;

            // The stored object is converted to text, since Ustawienie.Wartosc takes the value as
            // given.
            wartoscZWidgeta = widget.ParametryDynamiczne[klucz].ToString();

            if (string.IsNullOrEmpty(wartoscZWidgeta))
                return;

            //klucz ustawienia
            var propertyInfoPoleKlientaZNumeremKonta = typeof(ConfigBLL).GetProperty("PoleKlientaZNumeremKonta");
            // The setting is looked up by the property's friendly name, not by the property name
            // itself.
            var propertyInfoPoleKlientaZNumeremKontaName = Helper.PropertyHelper.PobierzFriendlyName(propertyInfoPoleKlientaZNumeremKonta);

            var numerT = Calosc.DostepDane.DbORM.SqlList<Ustawienie>("SELECT TOP 1 * FROM Ustawienie where Symbol like @symbol ", new { symbol = propertyInfoPoleKlientaZNumeremKontaName }).FirstOrDefault();

            // An existing setting is never overwritten, so a value already set by hand keeps
            // priority over the widget's value.
            if (numerT == null)
            {
                var ustawienie = new Ustawienie
                {
                    Symbol = propertyInfoPoleKlientaZNumeremKontaName,
                    Wartosc = wartoscZWidgeta
                };
                Calosc.DostepDane.DbORM.Save(ustawienie);
            }
        }
    }
}
