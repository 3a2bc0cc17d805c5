/*
 * Abstract base for modules that work on a client's product list. Each subclass implements
 * Execute. Subclasses may also override the configuration check, which is empty by default.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Moduly
{
    public abstract class AkcjaNaProduktachKlientaBaza : IWalidacjaKonfiguracji
    {
        public int Id { get; set; }

        public Type TypModulu { get; set; }

        public bool Aktywny { get; set; }

        public int KolejnoscModulu { get; set; }

        public string Komentarz { get; set; }

        public DateTime? DataOstatniejModyfikacji { get; set; }

        public string PowodWylaczeniaAutomatycznego { get; set; }

        /// <summary>
        /// The list is passed by ref, so an implementation can replace it with a new list and the
        /// caller then holds that new list.
        /// </summary>
        public abstract void Execute(ref IList<object> clientProducts, ClientDto client);

        public virtual void PoprawnaKonfiguracja()
        {

        }
    }
}
