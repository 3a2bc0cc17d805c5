namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        long Id { get; }

        int JezykId { get; }
    }
}
