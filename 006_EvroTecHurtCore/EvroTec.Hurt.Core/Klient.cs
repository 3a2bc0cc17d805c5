using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using ServiceStack.DataAnnotations;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Klient platformy w warstwie logiki.
    /// </summary>
    public class Klient : Model.Klient, IKlient
    {
        public IKlient KlientNadrzedny { get; set; }

        private ILimityKlienta limity;

        /// <summary> Limity z szablonu limitów, wyliczane przy odczycie, gdy ich nie ma (wyczyszczenie - null - wylicza je na nowo). </summary>
        [Ignore]
        public ILimityKlienta Limity
        {
            get => limity ?? (limity = Resolver.Resolve<ISubkontaDostep>().PobierzLimity(this));
            set => limity = value;
        }

        /// <summary> Główne konto nadrzędne subkonta (dla konta bez subkont: ono samo). </summary>
        public IKlient Subkonta_GlowneKontoNadrzedne()
        {
            return Resolver.Resolve<ISubkontaDostep>().PobierzGlowneKontoNadrzedne(this);
        }

        public ClientLightDto GetClientLightDto()
        {
            return new ClientLightDto
            {
                Id = Id,
                Email = Email,
                Active = Aktywny,
                CurrencyId = WalutaId,
                LanguageId = JezykId,
                SupervisorId = OpiekunId,
                SecondSupervisorId = DrugiOpiekunId,
                RepresentativeId = PrzedstawicielId,
                ParentClientId = KlientNadrzednyId,
                SeesThePoints = WidziPunkty ?? false
            };
        }

        public Dictionary<int, string> Subkonta_DostepneMiejscaKosztow => Resolver.Resolve<ISubkontaDostep>().PobierzDostepneMiejscaKosztow(this);

        public CurrencyDto WalutaKlienta => Resolver.Resolve<ICurrencyProvider>().GetSingle(WalutaId);
    }
}
