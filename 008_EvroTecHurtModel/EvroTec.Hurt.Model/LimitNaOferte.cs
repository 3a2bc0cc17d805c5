namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Limit na ofertę (obiekty w pamięci podręcznej pod kluczem tego typu)
    /// </summary>
    public class LimitNaOferte
    {
    }
}
