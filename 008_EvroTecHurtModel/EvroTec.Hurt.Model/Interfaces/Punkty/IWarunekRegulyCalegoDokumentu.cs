namespace EvroTec.Hurt.Model.Interfaces.Punkty
{
    /// <summary>
    /// Warunek reguły punktowej sprawdzany na całym dokumencie.
    /// </summary>
    public interface IWarunekRegulyCalegoDokumentu
    {
        bool OdwrocenieWarunku { get; }

        bool SpelniaWarunek(IDokumentBazowy dokument);
    }
}
