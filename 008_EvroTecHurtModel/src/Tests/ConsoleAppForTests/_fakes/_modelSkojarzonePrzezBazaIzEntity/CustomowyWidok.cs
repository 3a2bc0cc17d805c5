/*
 * Describes one custom view file: its name, paths, model type, content and error text, with
 * admin-list attributes marking which values the list shows. Id and the enabled flag are computed
 * on each read from Nazwa and SciezkaRelatywna.
 */
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using System;

namespace EvroTec.Hurt.Model
{
    [FriendlyName("Widoki niestandardowe")]
    public class CustomowyWidok : IHasIntId
    {
        public const string OznaczenieWylaczonegoWidoku = "_off";
        public const string Rozszerzenie = ".cshtml";
        public CustomowyWidok() { }

        /// <summary>
        /// Recomputed from Nazwa on every read, so renaming a view changes its Id and a null Nazwa
        /// throws.
        /// </summary>
        public int Id => this.Nazwa.GetHashCode();
        [FriendlyName("Nazwa widoku")]
        [WidoczneListaAdmin]
        public string Nazwa { get; set; }
        public string NazwaZPrzyrostkiem { get; set; }
        public string SciezkaBezwzgledna { get; set; }
        public string SciezkaRelatywna { get; set; }
        public Type ModelWidoku { get; set; }
        [FriendlyName("Czy widok jest włączony")]
        [WidoczneListaAdmin]
        public bool CzyWidokWlaczony => !this.SciezkaRelatywna.EndsWith("_off.cshtml");
        public string Zawartosc { get; set; }
        [FriendlyName("Błędy")]
        [WidoczneListaAdmin]
        public string Blad { get; set; }
    }
}
