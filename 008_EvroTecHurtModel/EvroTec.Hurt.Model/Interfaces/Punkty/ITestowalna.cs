using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces.Punkty
{
    /// <summary>
    /// Obiekt sprawdzający poprawność własnej konfiguracji.
    /// </summary>
    public interface ITestowalna
    {
        /// <summary> Opisy błędów konfiguracji; pusta lista, gdy konfiguracja jest poprawna. </summary>
        List<string> TestPoprawnosci();
    }
}
