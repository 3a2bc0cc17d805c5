using System;

namespace EvroTec.Hurt.Core.DostepDane.DaneObiektu
{
    /// <summary>
    /// Opisy pól obiektów (modułów) odczytane przez refleksję.
    /// </summary>
    public interface IRefleksjaOpisyObiektowDostep
    {
        /// <summary> Pola typu z wartościami, które ma nowy obiekt tego typu (np. parametry dynamiczne nowego zadania). </summary>
        PolaZWartosciamiDomyslnymi PobierzPolaZWartosciamiDomyslnymi(Type typ, bool tylkoEdytowalne);
    }
}
