namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Status zgłoszenia rejestracji (kolumna Rejestracja.Status).
    /// </summary>
    public enum RegisterStatus
    {
    }
}
