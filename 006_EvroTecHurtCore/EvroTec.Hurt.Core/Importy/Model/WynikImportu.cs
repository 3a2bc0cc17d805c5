namespace EvroTec.Hurt.Core.Importy.Model
{
    /// <summary>
    /// Wynik własnej metody importu pola uruchamianej po zapisie obiektów (zwraca go delegata zarejestrowana dla pola).
    /// </summary>
    public class WynikImportu
    {
    }
}
