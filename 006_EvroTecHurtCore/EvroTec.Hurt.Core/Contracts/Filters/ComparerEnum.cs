namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Sposób porównania wartości w filtrze.
    /// </summary>
    public enum ComparerEnum
    {
        GreaterThan
    }
}
