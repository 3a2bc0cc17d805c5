namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Wspólny dla procesu magazyn tekstów (opisów): ten sam tekst trzymany w pamięci raz
    /// </summary>
    public interface IMagazynOpisowCentralny
    {
        int LiczbaPozycji { get; }

        string PobierzTekst(string tekstWejscie);

        int UsunMartweReferencje();

        ulong WyliczHash(string tekst);
    }
}
