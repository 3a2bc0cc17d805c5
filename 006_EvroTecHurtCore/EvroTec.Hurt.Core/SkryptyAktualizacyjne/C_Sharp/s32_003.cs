/*
 * Removes the entry TerminRealizacji from the comma-separated list in the setting with id "lic"
 * and writes back only its Wartosc column. A missing, null or empty value, or one where the entry
 * has no comma beside it, leaves the row untouched.
 */
using System;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
  public class s32_003 : ISkryptAktualizujacy
  {
    public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

    public void Uruchom(IQueryWrapper dbContext)
    {
      Ustawienie licencje = Calosc.DostepDane.DbORM.SqlList<Ustawienie>("SELECT * FROM Ustawienie WHERE id = 'lic'").FirstOrDefault<Ustawienie>();
      string input = licencje?.Wartosc?.ToString();
      if (string.IsNullOrEmpty(input))
        return;
      string str;
      if (input.Contains("TerminRealizacji,"))
        str = "TerminRealizacji,";
      else if (input.Contains(",TerminRealizacji"))
        str = ",TerminRealizacji";
      else
        return;
      // Replace drops every occurrence: "A,TerminRealizacji,B" becomes "A,B", and
      // "A,TerminRealizacji" becomes "A".
      licencje.Wartosc = (object) input.Replace(str, "");
      Calosc.DostepDane.DbORM.UpdateOnly(new Ustawienie()
      {
        Wartosc = licencje.Wartosc
      }, p => p.Wartosc, x => x.Id == licencje.Id);
    }
  }
}
