namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// Czy warunek ma być spełniony, gdy element jest, czy gdy go nie ma.
    /// </summary>
    public enum RelacjaJestNieJest
    {
        JEST,
        NIE_JEST
    }
}
