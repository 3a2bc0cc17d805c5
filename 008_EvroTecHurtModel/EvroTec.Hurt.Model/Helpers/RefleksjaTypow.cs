using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Helpers
{
    /// <summary>
    /// IRefleksja na typach załadowanych do procesu.
    /// </summary>
    public class RefleksjaTypow : IRefleksja
    {
        public List<Type> PobierzListeKlasDziedziczacychPo(Type typBazowy)
        {
            return Refleksja.PobierzInstancje.PobierzListeKlasDziedziczacychPo(typBazowy);
        }
    }
}
