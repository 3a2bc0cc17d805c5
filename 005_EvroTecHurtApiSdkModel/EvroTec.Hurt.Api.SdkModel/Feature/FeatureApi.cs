/*
 * Describes a feature tied to an attribute, with an optional image id, label texts and parent
 * feature ids. Widoczna defaults to true, and the three-argument constructor keeps that by
 * chaining through this().
 */
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.SdkModel.Feature
{
    public class FeatureApi
    {
        public long Id { get; set; }
        public int? ObrazekId { get; set; }
        public int AtrybutId { get; set; }
        public string Nazwa { get; set; }
        public bool Widoczna { get; set; }
        public string MetkaOpis { get; set; }
        public string MetkaKatalog { get; set; }
        /// <summary>
        /// Neither constructor creates this set, so it stays null until assigned.
        /// </summary>
        public HashSet<long> CechyNadrzedne { get; set; }

        public FeatureApi()
        {
            Widoczna = true;
        }

        public FeatureApi(long id, int atrybutId, string nazwa) : this()
        {
            Id = id;
            AtrybutId = atrybutId;
            Nazwa = nazwa;
        }
    }
}
