namespace EvroTec.Hurt.Model.Api
{
    public class ApiAdditionalProperty
    {
    }
}
