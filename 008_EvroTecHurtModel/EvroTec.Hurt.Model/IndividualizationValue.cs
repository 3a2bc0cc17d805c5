namespace EvroTec.Hurt.Model
{
    public class IndividualizationValue
    {
    }
}
