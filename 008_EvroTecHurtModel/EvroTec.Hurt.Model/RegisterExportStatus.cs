namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Status eksportu zgłoszenia rejestracji (kolumna Rejestracja.StatusEksportu).
    /// </summary>
    public enum RegisterExportStatus
    {
    }
}
