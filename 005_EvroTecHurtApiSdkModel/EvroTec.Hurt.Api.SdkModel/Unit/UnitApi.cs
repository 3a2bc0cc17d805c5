using System;

namespace EvroTec.Hurt.Api.SdkModel.Unit
{
    public class UnitApi
    {
        /// <summary>
        /// Identyfikator
        /// </summary>
        public Int64 Id { get; set; }
        
        /// <summary>
        /// Nazwa 
        /// </summary>
        public String Nazwa { get; set; }
        
        /// <summary>
        /// Czy jednostka miary aktywna
        /// </summary>
        public bool Aktywna { get; set; }
        
        /// <summary>
        /// W jakiej precyzji zaokraglac
        /// </summary>
        public Int32 Zaokraglenie { get; set; }
        
        /// <summary>
        /// Id widocznosci jednostek
        /// </summary>            
        public Int64? WidocznoscId { get; set; }
        
        /// <summary>
        /// Czy wielkosc jednostki ma wartosc calkowita czy z przecinkiem
        /// </summary>
        public bool Calkowitoliczbowa { get; set; }

        /// <summary>
        /// Defaults: active, whole-number quantities, rounding precision 2.
        /// </summary>
        public UnitApi()
        {
            Aktywna = true;
            Calkowitoliczbowa = true;
            Zaokraglenie = 2;
        }

        /// <summary>
        /// konstruktor pełny
        /// </summary>
        /// <param name="id"></param>
        /// <param name="nazwa"></param>
        public UnitApi(Int64 id, String nazwa)
            :this()
        {
            // this() has already run, so units built from id and name also start active,
            // whole-number and with precision 2.
            Id = id;
            Nazwa = nazwa;
        }
    }
}
