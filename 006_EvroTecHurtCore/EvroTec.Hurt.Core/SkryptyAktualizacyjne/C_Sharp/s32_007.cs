/*
 * Converts tile placement options of controls whose type name contains ListaWybranychProduktow.
 * KRabat, KSymbol and KKodKreskowy change from enum names to booleans that are false only for
 * Ukryty. Parameters are read as raw text per TrescKolumna Id and deserialized to a dictionary.
 * They are saved back to ParametryDynamiczne only when at least one key was converted, and the
 * Szablon value is not touched.
 */
using System;
using System.Collections.Generic;
using ServiceStack.OrmLite;
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
  public class s32_007 : ISkryptAktualizujacy
  {
    public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

    public void Uruchom(Contracts.Wrappers.IQueryWrapper dbContext)
    {
      // This pattern does not overlap "%ListaProduktow%", since "ListaWybranychProduktow" does not
      // contain that substring.
      Dictionary<int, string> dictionary = this.Calosc.DostepDane.DbORM.Dictionary<int, string>("SELECT Id, ParametryDynamiczne FROM TrescKolumna WHERE TypWlasciwy LIKE '%ListaWybranychProduktow%'");
      if (dictionary.Count <= 0)
        return;
      this.AktualizujKontrolki(dictionary);
    }

    private void AktualizujKontrolki(Dictionary<int, string> kontrolki)
    {
      foreach (KeyValuePair<int, string> kontrolka in kontrolki)
      {
        bool flag = false;
        Dictionary<string, object> dictionary = TypeSerializer.DeserializeFromString<Dictionary<string, object>>(kontrolka.Value);
        object o1;
        if (dictionary.TryGetValue("KRabat", out o1))
        {
          MiejscaNaKaflachNaDole result;
          if (Enum.TryParse<MiejscaNaKaflachNaDole>(o1.ToString(), out result))
          {
            // "Ukryty" becomes false and any other parsable placement becomes true; text that
            // fails to parse stays unchanged.
            dictionary["KRabat"] = result != MiejscaNaKaflachNaDole.Ukryty;
            flag = true;
          }
        }
        object o2;
        if (dictionary.TryGetValue("KSymbol", out o2))
        {
          MiejscaNaKaflach result;
          if (Enum.TryParse<MiejscaNaKaflach>(o2.ToString(), out result))
          {
            dictionary["KSymbol"] = result != MiejscaNaKaflach.Ukryty;
            flag = true;
          }
        }
        object o3;
        if (dictionary.TryGetValue("KKodKreskowy", out o3))
        {
          MiejscaNaKaflach result;
          if (Enum.TryParse<MiejscaNaKaflach>(o3.ToString(), out result))
          {
            dictionary["KKodKreskowy"] = result != MiejscaNaKaflach.Ukryty;
            flag = true;
          }
        }
        // A control with none of the three keys, or with no parsable value, causes no write.
        if (flag)
          this.Calosc.DostepDane.DbORM.UpdateOnly(new TrescKolumna()
          {
            ParametryDynamiczne = dictionary
          }, p => p.ParametryDynamiczne, x => x.Id == kontrolka.Key);
      }
    }
  }
}
