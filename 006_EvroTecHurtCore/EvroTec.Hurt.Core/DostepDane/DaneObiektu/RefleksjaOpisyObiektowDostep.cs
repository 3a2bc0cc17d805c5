using System;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using System.Reflection;

namespace EvroTec.Hurt.Core.DostepDane.DaneObiektu
{
    /// <summary>
    /// Opisy pól obiektów przez refleksję: pola [WidoczneListaAdmin] nowego obiektu typu z ich wartościami domyślnymi.
    /// </summary>
    public class RefleksjaOpisyObiektowDostep : IRefleksjaOpisyObiektowDostep
    {
        /// <param name="tylkoEdytowalne">Tylko pola edytowalne w adminie (WidoczneListaAdmin.Edytowalne).</param>
        public PolaZWartosciamiDomyslnymi PobierzPolaZWartosciamiDomyslnymi(Type typ, bool tylkoEdytowalne)
        {
            var nowyObiekt = typ.GenerateClassObjectWithDI();
            var pola = new PolaZWartosciamiDomyslnymi();
            foreach (var pole in typ.PobierzPola(true, true))
            {
                if (tylkoEdytowalne && !pole.Property.GetCustomAttribute<WidoczneListaAdminAttribute>(true).Edytowalne)
                {
                    continue;
                }
                pola[pole.NazwaPola] = pole.Property.GetValue(nowyObiekt);
            }
            return pola;
        }
    }
}
