namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Sprawdzanie, czy własne zapytanie SQL nie zmienia bazy danych
    /// </summary>
    public interface ISqlChecker
    {
        bool IsSafe(string sql);

        bool CheckAllowedProcedures(string query);
    }
}
