/*
 * Gives modules that act on a client's product list an abstract base. Subclasses supply Execute,
 * and the container property names Task_ActionOnTheClientProduct, the same type as the generic
 * interface argument.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.ActionsOnClientProducts
{
    /// <summary>
    /// Moduł działający na produktach klienta zbudowany z zadania (TypZadania ACTION_ON_PRODUCT).
    /// </summary>
    public abstract class ActionOnClientProducts : ModulStworzonyNaPodstawieZadania, IZadaniePojemnikModulu<Task_ActionOnTheClientProduct>, IZadanie_PojemnikModulu
    {
        /// <summary>
        /// Gets the whole list and the client. The list is passed by reference, so a subclass that
        /// changes it changes the caller's list.
        /// </summary>
        public abstract void Execute(IList<ProduktKlienta> clientProducts, IKlient client);

        public Type Zadanie_PojemnikDlaModulu => typeof(Task_ActionOnTheClientProduct);
    }
}
