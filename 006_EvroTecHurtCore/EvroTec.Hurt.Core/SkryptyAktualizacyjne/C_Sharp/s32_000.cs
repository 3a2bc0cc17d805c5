/*
 * Migrates stored settings that the config manager lists as required. Each matching Ustawienie row
 * with a non-null value is rewritten in one of two cases. If its symbol is "logo", its value is
 * cleared. If its declared stored type is a collection other than string, its value becomes a
 * bracketed list. All settings are read into memory once and matched by symbol, and only the
 * Wartosc column of changed rows is written back by Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
  public class s32_000 : ISkryptAktualizujacy
  {
    public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
    private readonly IConfigManager configManager = Dependency.Resolver.Resolve<IConfigManager>();

    public void Uruchom(IQueryWrapper dbContext)
    {
      Dictionary<string, PoleObiektu_OpisZWartoscia> polaZKonfiguracjiKtoreMuszaMiecUstawienia = this.configManager.polaZKonfiguracjiKtoreMuszaMiecUstawienia;
      List<Ustawienie> ustawienieList = Calosc.DostepDane.DbORM.SqlList<Ustawienie>("select * from Ustawienie");
      foreach (KeyValuePair<string, PoleObiektu_OpisZWartoscia> item in polaZKonfiguracjiKtoreMuszaMiecUstawienia)
      {
        KeyValuePair<string, PoleObiektu_OpisZWartoscia> ustawienie = item;
        // Matching ignores case, so the key "Logo" finds a row with symbol "logo"; a key with no
        // row, or a row whose value is null, is skipped.
        Ustawienie ustawienie1 = ustawienieList.FirstOrDefault(x => x.Symbol.Equals(ustawienie.Key, StringComparison.InvariantCultureIgnoreCase));
        if (ustawienie1?.Wartosc == null)
          continue;
        bool flag = false;
        if (ustawienie1.Symbol.Equals("logo", StringComparison.CurrentCultureIgnoreCase))
        {
          ustawienie1.Wartosc = null;
          flag = true;
        }
        if (typeof (IEnumerable).IsAssignableFrom(ustawienie.Value.TypPrzechowywanejWartosci) && ustawienie.Value.TypPrzechowywanejWartosci != typeof (string))
        {
          // Semicolons become commas inside brackets: a stored "a;b;c" becomes "[a,b,c]".
          ustawienie1.Wartosc = "[" + ustawienie1.Wartosc.ToString().Replace(';', ',') + "]";
          flag = true;
        }
        // A row is written only when one of the two rules above changed it.
        if (flag)
          Calosc.DostepDane.DbORM.UpdateOnly(new Ustawienie()
          {
            Wartosc = ustawienie1.Wartosc
          }, p => p.Wartosc, x => x.Id == ustawienie1.Id);
      }
    }
  }
}
