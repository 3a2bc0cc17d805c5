using System.Collections.Generic;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Odczyt plików CSV z danymi produktów wirtualnych.
    /// </summary>
    public interface IConvertCvsToVirtualProductService
    {
        /// <summary> Wiersze plików CSV jako obiekty T. </summary>
        List<T> ProcessCvs<T>();
    }
}
