/*
 * Adds a page shown after cart finalisation, from the template "Szablon Po finalizacji
 * koszyka.json", when Tresc has rows but none with symbol "finalorder". Before inserting, any
 * existing page holding the template's own symbol is renamed with a "_kopia" suffix. The page, its
 * first row and that row's first column are then inserted in order. Each child is linked to the
 * highest Id in its parent's table, read right after the parent's insert.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
  public class s32_008 : ISkryptAktualizujacy
  {
    public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
    private readonly string _nazwaPlikuStrony = "Szablon Po finalizacji koszyka.json";

    public void Uruchom(IQueryWrapper dbContext)
    {
      if (Calosc.DostepDane.DbORM.Count<Tresc>() == 0L)
        return;
      string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DomyslnaKonfiguracja\\Szablony\\Strony");
      if (!Calosc.DostepDane.DbORM.SqlList<int>("SELECT Id FROM Tresc WHERE Symbol like 'finalorder'").Any<int>())
        this.UzupelnijSzablonPodgladuFormularzaWypelnionego(path);
    }

    private void UzupelnijSzablonPodgladuFormularzaWypelnionego(string sciezka)
    {
      string str = ((IEnumerable<string>) Directory.GetFiles(sciezka, "*.json")).FirstOrDefault<string>((Func<string, bool>) (x => string.Equals(x, Path.Combine(sciezka, this._nazwaPlikuStrony), StringComparison.InvariantCulture)));
      // A missing template file stops the script with an exception before any rename or insert, so
      // no partial page is written.
      if (string.IsNullOrEmpty(str))
        throw new Exception("Brak pliku szablonu treści!");
      TresciImport tresciImport1 = JSonHelper.Deserialize<TresciImport>(File.ReadAllText(str));
      tresciImport1.Id = 0L;
      // If the template symbol is "abc", an existing page "abc" becomes "abc_kopia"; an empty
      // symbol skips the rename.
      if (!string.IsNullOrEmpty(tresciImport1.Symbol))
        Calosc.DostepDane.DbORM.ExecuteSql("UPDATE Tresc SET symbol = symbol +'_kopia' WHERE symbol = @symbol", new { symbol = tresciImport1.Symbol });
      Calosc.DostepDane.DbORM.Insert<TresciImport>(tresciImport1);
      // The newest Tresc Id is taken as the inserted page's key and becomes the row's ParentId.
      int int32_1 = Calosc.DostepDane.DbORM.SqlList<int>("SELECT max(Id) FROM Tresc").First<int>();
      TrescWiersz trescWiersz1 = tresciImport1.Wiersze.First<TrescWiersz>();
      trescWiersz1.Id = 0L;
      trescWiersz1.ParentId = new long?((long) int32_1);
      Calosc.DostepDane.DbORM.Insert<TrescWiersz>(trescWiersz1);
      int int32_2 = Calosc.DostepDane.DbORM.SqlList<int>("SELECT max(Id) FROM TrescWiersz").First<int>();
      // Only the first column of the first row is inserted; any other rows or columns in the
      // template are not stored.
      TrescKolumna trescKolumna = trescWiersz1.Kolumny.First<TrescKolumna>();
      trescKolumna.Id = 0L;
      trescKolumna.ParentId = new long?((long) int32_2);
      Calosc.DostepDane.DbORM.Insert<TrescKolumna>(trescKolumna);
    }
  }
}
