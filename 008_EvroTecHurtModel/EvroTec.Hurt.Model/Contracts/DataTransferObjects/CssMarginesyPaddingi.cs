namespace EvroTec.Hurt.Model.Contracts.DataTransferObjects
{
    public class CssMarginesyPaddingi
    {
    }
}
