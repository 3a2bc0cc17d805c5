/*
 * Validates the required module fields in two ways: one returns the error messages as a list, the
 * other throws.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Sprawdzanie, czy wymagane pola modułu edytowalne w adminie mają wartości
    /// </summary>
    public interface ISprawdzanieWymaganychPolModulu
    {
        /// <summary>
        /// Properties listed in nazwyPropertDoPominiecia are excluded from the check.
        /// </summary>
        List<string> SprawdzIZwrocListeBledow(ModulStworzonyNaPodstawieZadania modul, string[] nazwyPropertDoPominiecia = null);

        /// <summary>
        /// The optional delegate turns the error text into the exception that is thrown.
        /// </summary>
        void SprawdzIRzucWyjatek<TModul>(TModul modul, string[] nazwyPropertDoPominiecia = null, Func<string, Exception> delegatZwracajacyWyjatek = null)
            where TModul : ModulStworzonyNaPodstawieZadania;
    }
}
