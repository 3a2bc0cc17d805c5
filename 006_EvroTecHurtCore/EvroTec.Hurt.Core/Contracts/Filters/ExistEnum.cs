namespace EvroTec.Hurt.Core.Contracts.Filters
{
    /// <summary>
    /// Czy filtrowany element ma istnieć, czy nie.
    /// </summary>
    public enum ExistEnum
    {
    }
}
