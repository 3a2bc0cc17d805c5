using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Updaters
{
    /// <summary>
    /// Uruchamia skrypty C# (ISkryptAktualizujacy) nowsze niż wersja zapisana w parametrze bazy WersjaCsharp.
    /// Wersja skryptu pochodzi z nazwy klasy s[major]_[minor] i jest zapisywana jako liczba major * 1000 + minor (s32_005 = 32005).
    /// </summary>
    public class CSharpScriptUpdater : ICSharpScriptUdater
    {
        private static readonly Regex NazwaSkryptu = new Regex(@"^s(?<major>\d+)_(?<minor>\d+)$");

        private readonly IQueryWrapper dbContext;
        private readonly Func<Type, ISkryptAktualizujacy> fabrykaSkryptow;
        private readonly Assembly[] zestawy;

        /// <param name="dbContext">Baza, na której działają skrypty i w której zapisywana jest wersja.</param>
        /// <param name="fabrykaSkryptow">Tworzy instancję skryptu danego typu (np. z kontenera); domyślnie Activator.CreateInstance.</param>
        /// <param name="dodatkoweZestawy">Zestawy przeszukiwane oprócz zestawu Core.</param>
        public CSharpScriptUpdater(IQueryWrapper dbContext, Func<Type, ISkryptAktualizujacy> fabrykaSkryptow = null, params Assembly[] dodatkoweZestawy)
        {
            this.dbContext = dbContext;
            this.fabrykaSkryptow = fabrykaSkryptow ?? (typ => (ISkryptAktualizujacy)Activator.CreateInstance(typ));
            zestawy = new[] { typeof(CSharpScriptUpdater).Assembly }
                .Concat(dodatkoweZestawy ?? new Assembly[0])
                .Distinct()
                .ToArray();
        }

        /// <summary>
        /// Uruchamia po kolei skrypty nowsze niż wersja bazy i po każdym zapisuje jego wersję.
        /// Błąd skryptu przerywa aktualizację; zapisana zostaje wersja ostatniego udanego skryptu.
        /// </summary>
        public void WykonajSkryptyCSharp()
        {
            int wersjaBazy = dbContext.DbParamsHandler.GetParam<int>(ParametryBazy.WersjaCsharp);
            foreach (var skrypt in PobierzSkrypty().Where(x => x.Wersja > wersjaBazy).OrderBy(x => x.Wersja))
            {
                try
                {
                    fabrykaSkryptow(skrypt.Typ).Uruchom(dbContext);
                }
                catch (Exception ex)
                {
                    throw new Exception($"Skrypt aktualizacyjny C# {skrypt.Typ.Name} zakończył się błędem - wersja C# bazy pozostaje {wersjaBazy}.", ex);
                }
                dbContext.DbParamsHandler.SaveParam(ParametryBazy.WersjaCsharp, skrypt.Wersja);
                wersjaBazy = skrypt.Wersja;
            }
        }

        private IEnumerable<(Type Typ, int Wersja)> PobierzSkrypty()
        {
            foreach (Type typ in zestawy.SelectMany(x => x.GetTypes()))
            {
                if (!typ.IsClass || typ.IsAbstract || !typeof(ISkryptAktualizujacy).IsAssignableFrom(typ))
                {
                    continue;
                }
                Match nazwa = NazwaSkryptu.Match(typ.Name);
                if (nazwa.Success)
                {
                    yield return (typ, int.Parse(nazwa.Groups["major"].Value) * 1000 + int.Parse(nazwa.Groups["minor"].Value));
                }
            }
        }
    }
}
