using System.Collections.Generic;
using EvroTec.Hurt.Model.CustomProjects.Enums;

namespace EvroTec.Hurt.Model.CustomProjects.Models
{
    /// <summary>
    /// Feature ids in IndividualizationLimit are strings, while WheelFeature.FeatureIds holds
    /// longs, so matching them needs a conversion.
    /// </summary>
    public class WheelConfiguration
    {
        public WheelUpstepType Upstep { get; set; }

        public string Comment { get; set; }

        public string PcdFeatureName { get; set; }

        public string MinEtName { get; set; }

        public string MaxEtName { get; set; }

        public string MinCbName { get; set; }

        public string MaxCbName { get; set; }

        public string Tyres { get; set; }

        /// <summary>
        ///  Klucz to ID atrybutu np. średnicy felgi w kolejności
        ///  i-ty element HashSet to id cech, które można dobrać dla i-tego wybranego atrybutu
        /// </summary>
        public Dictionary<int, HashSet<string>> IndividualizationLimit { get; set; }
    }
}
