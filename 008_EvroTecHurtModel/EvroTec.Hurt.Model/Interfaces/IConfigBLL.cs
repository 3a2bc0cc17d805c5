namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; }
    }
}
