/*
 * Base for e-mail notification templates whose settings appear in an admin list. Each concrete
 * subclass is one template, identified by its type name and labelled by its FriendlyName
 * attribute. Four recipient flags (KlientWysylac, OpiekunWysylac, PrzedstawicielWysylac,
 * DrugiOpiekunWysylac) choose who gets the message, each with its own BCC address, and IsActive
 * follows them. The constructor presets the flags from PowiadomieniaDomyslnieAktywne. Subclasses
 * supply the event and sending-method names plus optional view, description, group and priority
 * overrides.
 */
using System;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Core.Maile.Interfejsy;

using EvroTec.Hurt.Model.AtrybutyKlas;
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.ORM;


namespace EvroTec.Hurt.Core.Maile
{
    [FriendlyName("Szablony maili nowe")]
    public abstract partial class SzablonMailaBaza : ISzablonMailaBaza, IHasStringId, IHasId<string>, IPolaIDentyfikujaceRecznieDodanyObiekt
    {
        public abstract string EventNameToBindEmail { get; }

        public abstract string MethodSendingEmail { get; }

        /// <summary>
        /// Marked Ignore, so ServiceStack does not map it as a column. Unless a subclass overrides
        /// it, it returns the enum's default value.
        /// </summary>
        [FriendlyName("Grupa")]
        [WidoczneListaAdmin(true, true, false, false, true)]
        [Ignore]
        public virtual GrupaPowiadomienEnum GrupaPowiadomienia { get; }


        /// <summary>
        /// The id is the runtime type name. Every instance of one subclass therefore shares an id,
        /// and renaming the class changes it.
        /// </summary>
        public string Id { get { return GetType().Name; } }


        /// <summary>
        /// Runs the parameterless constructor first, so the recipient defaults are applied, then
        /// turns ZgodaNaZmianyPrzezKlienta off.
        /// </summary>
        protected SzablonMailaBaza(IKlient klient) : this()
        {
            this.ZgodaNaZmianyPrzezKlienta = false;
        }

        /// <summary>
        /// Each recipient flag starts true only when its TypyPowiadomienia value appears in
        /// PowiadomieniaDomyslnieAktywne. For example, a set holding just Klient and Opiekun turns
        /// on KlientWysylac and OpiekunWysylac, leaves the other two false, and makes IsActive
        /// start true.
        /// </summary>
        public SzablonMailaBaza()
        {
            if (PowiadomieniaDomyslnieAktywne.Contains(TypyPowiadomienia.Klient))
            {
                KlientWysylac = true;
            }

            if (PowiadomieniaDomyslnieAktywne.Contains(TypyPowiadomienia.DrugiOpiekunAdministracyjny))
            {
                DrugiOpiekunWysylac = true;
            }

            if (PowiadomieniaDomyslnieAktywne.Contains(TypyPowiadomienia.Opiekun))
            {
                OpiekunWysylac = true;
            }

            if (PowiadomieniaDomyslnieAktywne.Contains(TypyPowiadomienia.Przedstawiciel))
            {
                PrzedstawicielWysylac = true;
            }
        }


        [FriendlyName("Nazwa szablonu")]
        [WidoczneListaAdmin(true, true, false, false, true)]
        public string NazwaSzablonu
        {
            get
            {
                // Reads FriendlyNameAttribute from the runtime subclass by reflection. When none
                // is found, the list shows the fixed error text instead of throwing.
                var attrName = (FriendlyNameAttribute)GetType().GetCustomAttribute(typeof(FriendlyNameAttribute));
                return attrName == null ? "ERROR - no friendly name" : attrName.FriendlyName;

            }
        }

        public virtual string ViewNameCSHTML { get { return null; } }

        [Ignore]
        [FriendlyName("Opis")]
        [WidoczneListaAdmin(false, false, false, false, true)]
        [WymuszonyTypEdytora(TypEdytora.Admin)]
        public virtual string OpisFormatu { get { return null; } }

        [Ignore]
        public virtual string OpisDlaKlienta { get { return null; } }

        #region Wysylanie powiadomien

        [GrupaAtttribute("Odbiorcy", 0, null)]
        [FriendlyName("Wysyłać do klienta")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public bool KlientWysylac { get; set; }

        [GrupaAtttribute("Odbiorcy", 0, null)]
        [FriendlyName("Wysyłać do opiekuna")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public bool OpiekunWysylac { get; set; }

        [GrupaAtttribute("Odbiorcy", 0, null)]
        [FriendlyName("Wysyłać do przedstawiciela")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public bool PrzedstawicielWysylac { get; set; }

        [GrupaAtttribute("Odbiorcy", 0, null)]
        [FriendlyName("Wysyłać do drugiego opiekuna")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public bool DrugiOpiekunWysylac { get; set; }

        /// <summary>
        /// Also Ignore, so it is not mapped as a column like the other flags.
        /// </summary>
        [Ignore]
        [FriendlyName("Czy klient może samodzielnie wyłączyć otrzymywanie powiadomienia")]
        [WidoczneListaAdmin(true, false, true, false, true)]
        public bool ZgodaNaZmianyPrzezKlienta { get; set; }

        /// <summary>
        /// Subclasses override this to raise or lower the priority; otherwise it is Normalny.
        /// </summary>
        public virtual PriorytetPowiadomienia Priorytet
        {
            get { return PriorytetPowiadomienia.Normalny; }
        }

        #endregion

        #region BCC

        /// <summary>
        /// Optional (Niewymagane) blind-copy addresses, one per recipient kind, grouped under the
        /// BCC heading with group order 1 after Odbiorcy's 0.
        /// </summary>
        [GrupaAtttribute("BCC", 1, null)]
        [Niewymagane]
        [FriendlyName("BCC klient")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string KlientBcc { get; set; }

        [GrupaAtttribute("BCC", 1, null)]
        [Niewymagane]
        [FriendlyName("BCC opiekun")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string OpiekunBcc { get; set; }

        [GrupaAtttribute("BCC", 1, null)]
        [Niewymagane]
        [FriendlyName("BCC przedstawiciel")]
        [WidoczneListaAdmin(true, true, true, true, true)]
        public string PrzedstawicielBcc { get; set; }

        [GrupaAtttribute("BCC", 1, null)]
        [Niewymagane]
        [FriendlyName("BCC drugi opiekun")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        public string DrugiOpiekunBcc { get; set; }

        #endregion

        /// <summary>
        /// Derived and has no setter: a template with all four recipient flags off counts as
        /// inactive.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.KlientWysylac || this.OpiekunWysylac || this.DrugiOpiekunWysylac || this.PrzedstawicielWysylac;
            }
        }


        /// <summary>
        /// Every template reports itself as manually added through
        /// IPolaIDentyfikujaceRecznieDodanyObiekt.
        /// </summary>
        public bool RecznieDodany()
        {
            return true;
        }
    }
}
