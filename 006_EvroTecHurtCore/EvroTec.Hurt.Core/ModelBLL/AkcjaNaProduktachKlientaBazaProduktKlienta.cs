/*
 * Bridges the untyped product-action entry point to a typed one. Subclasses implement only the
 * ProduktKlienta overload, and the object overload converts the incoming list, calls that
 * overload, and converts its result back.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Moduly;
using System;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.ModelBLL
{
    

    [Obsolete("Klasa tylko do czasu az ProduktKlienta bedzie przepisany na nowo i bedzie w klasie Modelowej. Wykorzytałem tą klase ponieważ nie chcialem w modułach za kazdym razem robić rzutowania object na ProduktKlienta. Jak beda nowe produkty to tylko zmienimy klase aktualna na AkcjaNaProduktachKlientaBaza")]   
    public abstract class AkcjaNaProduktachKlientaBazaProduktKlienta : AkcjaNaProduktachKlientaBaza
    {
        public abstract void Execute(ref IList<ProduktKlienta> clientProducts, ClientDto client);

        public override void Execute(ref IList<object> clientProducts, ClientDto client)
        {
            IList<ProduktKlienta> clientProdustsTyped = new List<ProduktKlienta>();
            if (clientProducts == null)
                throw new ArgumentNullException(nameof(clientProducts));
            for (int i = 0; i < clientProducts.Count; i++)
            {
                // Any element of another type stops the action before the typed overload runs, and
                // the message names its index and actual type.
                if (clientProducts[i] is ProduktKlienta typed)
                {
                    clientProdustsTyped.Add(typed);
                }
                else
                {
                    throw new InvalidOperationException(
                        $"Akcja {GetType().Name} oczekuje produktów typu ProduktKlienta, " +
                        $"ale na pozycji {i} jest {clientProducts[i].GetType().FullName}.");
                }
            }

            // The typed overload may replace the list through ref. Its result is copied into a new
            // object list, and if it set the list to null the caller receives null.
            Execute(ref clientProdustsTyped, client);
            clientProducts = clientProdustsTyped?.Cast<object>().ToList();
        }
    }
}
