/*
 * Builds a lookup of every class that derives from the base type a subclass names in TypBazowy,
 * keyed by each type's description with the class name as value, with the type search done through
 * the injected IRefleksja.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki.Bazowe
{
    public abstract class SlownikKlasDziedziczacychPoBaza : SlownikBazowy
    {
        protected readonly IRefleksja _refleksja;

        protected SlownikKlasDziedziczacychPoBaza(IRefleksja refleksja) : base()
        {
            _refleksja = refleksja;
        }

        protected abstract Type TypBazowy { get; }

        public override Dictionary<string, string> PobierzSlownik()
        {
            // ToDictionary throws if two derived classes return the same description, so
            // descriptions must be unique among the found types.
            return _refleksja.PobierzListeKlasDziedziczacychPo(TypBazowy)
                .ToDictionary(t => t.PobierzOpisTypu(), t => t.Name);
        }
    }
}
