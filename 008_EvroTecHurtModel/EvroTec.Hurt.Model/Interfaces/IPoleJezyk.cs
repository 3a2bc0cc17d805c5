namespace EvroTec.Hurt.Model.Interfaces
{
    /// <summary>
    /// Obiekt zapisywany w konkretnym języku.
    /// </summary>
    public interface IPoleJezyk
    {
        int JezykId { get; set; }
    }
}
