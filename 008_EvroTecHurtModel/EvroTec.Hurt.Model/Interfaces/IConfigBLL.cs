namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IConfigBLL
    {
        /// <summary> Id języka domyślnego platformy. </summary>
        int JezykIDDomyslny { get; }

        /// <summary> Do ilu miejsc po przecinku pokazywać rabat klienta. </summary>
        int RabatZaokraglacDoIluMiejsc { get; }
    }
}
