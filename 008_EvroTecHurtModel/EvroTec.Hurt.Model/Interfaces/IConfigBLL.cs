namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
    }
}
