/*
 * Converts the "BlogKafleUklad" parameter of each blog content column from stored text of CSS
 * classes into a SzerokoscBootstrapWidok object, parsed by Tools. All fetched columns are then
 * saved in one call.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
  public class s32_002 : ISkryptAktualizujacy
  {
    /// <summary>
    /// Columns are matched by substring, so any TypWlasciwy that contains this type and assembly
    /// name qualifies.
    /// </summary>
    private const string sqlPobierajacyKontrolki = "SELECT * FROM TrescKolumna where TypWlasciwy like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Blog, EvroTec.Hurt.Web.Site2%'";
    public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

    public void Uruchom(IQueryWrapper dbContext)
    {
      List<TrescKolumna> trescKolumnaList = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(sqlPobierajacyKontrolki);
      foreach (TrescKolumna trescKolumna in trescKolumnaList)
      {
        string uklad = trescKolumna.ParametryDynamiczne["BlogKafleUklad"].ToString();
        SzerokoscBootstrapWidok bootstrapWidok = Tools.PobierzInstancje.ParsujKlasyCssDoKontrolkiSzerokoscBootstrapWidok(uklad);
        trescKolumna.ParametryDynamiczne["BlogKafleUklad"] = bootstrapWidok;
      }
      // The bulk update is skipped when no column matched.
      if (trescKolumnaList.Any())
        Calosc.DostepDane.AktualizujListe(trescKolumnaList);
    }
  }
}
