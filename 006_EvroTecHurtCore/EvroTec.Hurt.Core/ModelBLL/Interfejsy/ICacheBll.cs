using System;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Pamięć podręczna procesu: obiekty pod kluczem tekstowym, wyliczane przy pierwszym pobraniu.
    /// </summary>
    public interface ICacheBll
    {
        /// <summary> Obiekt spod klucza; gdy go nie ma, wylicza go fabryka i zapamiętuje (do usunięcia przez UsunGdzieKluczRozpoczynaSieOd). </summary>
        T PobierzObiekt<T>(Func<T> fabryka, string klucz);

        /// <summary> Obiekt spod klucza trzymany do końca procesu; usuwanie po kluczu go nie dotyczy. </summary>
        T GetOrAddImmortal<T>(Func<T> fabryka, string klucz);

        /// <summary> Usuwa obiekty (pobrane przez PobierzObiekt), których klucz zaczyna się od podanego tekstu. </summary>
        void UsunGdzieKluczRozpoczynaSieOd(string poczatekKlucza);

        /// <summary> Klucz obiektów typu T: nazwa typu i kolejne parametry do pierwszego null; bez parametrów jest początkiem kluczy wszystkich obiektów typu. </summary>
        string GetCacheKey<T>(params object[] parametry);
    }
}
