namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
    }
}
