/*
 * Resolves sub-account settings for a client: its top parent account, acceptance and limit
 * templates, cost centers and sub-account admin flags. A setting on the client itself wins, and
 * the client's sub-account group is used only when that setting is empty. Sending a basket for
 * acceptance runs in a fixed order. WyslijKoszykDoAkceptacji reads the basket's stored level from
 * AkceptacjaKoszykow. CzyKoszykDoAkceptacji then picks a template by checking the limits and finds
 * the next or first level. Finally the stored rows are deleted and AkceptujIUaktualnijKoszyk runs.
 * Two instance caches are shared across calls: per-client acceptance counts and sub-account groups
 * per top account.
 */
using AutoMapper;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using ServiceStack.OrmLite;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using EvroTec.Hurt.Model.Api;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers.AcceptanceTemplate;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.SubAccount;

namespace EvroTec.Hurt.Core.BLL
{
    public partial class SubkontaDostep : ISubkontaDostep
    {
        private readonly IStatystyki _statystyki;
        private readonly IClientManager _clientManager;
        private readonly IDaneDostep _dataAccess;
        private readonly ICacheBll _cache;
        private readonly IConfigBLL _config;
        private readonly IAcceptanceTemplateProvider acceptanceTemplateProvider;
        private readonly ISubAccountGroupProvider subAccountGroupProvider;
        private readonly IAcceptanceTemplateLevelProvider acceptanceTemplateLevelProvider;
        private readonly ICostCenterProvider costCenterProvider;
        /// <summary>
        /// Groups keyed first by top parent account id, then by group id.
        /// PobierzDostepneMiejscaKosztow creates and fills it lazily, and nothing in this class
        /// clears it.
        /// </summary>
        private Dictionary<long, Dictionary<int, SubkontoGrupa>> _cecheGrup;
        /// <summary>
        /// Appended to a client id to form the prefix of that client's limit cache keys, e.g.
        /// client 42 gives "42_SzablonyLimitow_".
        /// </summary>
        private readonly string kluczLimity = "_SzablonyLimitow_";
        /// <summary>
        /// Formatted with the client id as {0}. Yields 1 when the client has any Zamowienie rows or
        /// appears in any SzablonAkceptacjiPoziomy.Klienci list, otherwise 0. The last character of
        /// Klienci is replaced by a comma, so "[5,12]" becomes "[5,12,". The pattern then needs the
        /// id to be preceded by '[' or ',' and followed by ','. That matches 5 and 12 but not 2.
        /// </summary>
        private string sqlCzySubkontoUzywane = @"SELECT CASE WHEN sum(ilosc) <> 0 then 1 else 0 END from (select count(*) as ilosc from Zamowienie where KlientId = {0} union select count(*) as ilosc from SzablonAkceptacjiPoziomy where left(Klienci, len(Klienci) - 1)+',' Like '%[[,]{0}[,]%') zapytanie";
        /// <summary>
        /// Cached result of PobierzKlientowZAkceptacjaKoszykow per client id. A null value is
        /// cached too and means the client has no baskets awaiting acceptance.
        /// </summary>
        private ConcurrentDictionary<long, int?> _slownikKlientowZAkceptacja = new ConcurrentDictionary<long, int?>();

        public SubkontaDostep(
            IStatystyki statystyki, 
            IClientManager clientManager,
            IDaneDostep dataAccess, 
            ICacheBll cache, 
            IConfigBLL config,
            IAcceptanceTemplateProvider acceptanceTemplateProvider,
            IAcceptanceTemplateLevelProvider acceptanceTemplateLevelProvider,
            ICostCenterProvider costCenterProvider,
            ISubAccountGroupProvider subAccountGroupProvider)
        {
            _statystyki = statystyki;
            _clientManager = clientManager;
            _dataAccess = dataAccess;
            _cache = cache;
            _config = config;
            this.acceptanceTemplateProvider = acceptanceTemplateProvider;
            this.costCenterProvider = costCenterProvider;
            this.acceptanceTemplateLevelProvider = acceptanceTemplateLevelProvider;
            this.subAccountGroupProvider = subAccountGroupProvider;
        }

        /// <summary>
        /// If the client is its own top account, it is returned as is. If the top account is the
        /// direct parent, the already loaded KlientNadrzedny is reused. Otherwise the top account
        /// is loaded through the client manager.
        /// </summary>
        public IKlient PobierzGlowneKontoNadrzedne(IKlient klient)
        {
            if (klient.Subkonta_GlowneKontoNadrzedneId == klient.Id)
            {
                return klient;
            }

            if (klient.Subkonta_GlowneKontoNadrzedneId == klient.KlientNadrzednyId)
            {
                return klient.KlientNadrzedny;
            }

            return _clientManager.Pobierz(klient.Subkonta_GlowneKontoNadrzedneId);
        }

        public long PobierzIdGlownegoKontaNadrzednego(long idKlienta)
        {
            // The walk up the parent chain is done by the database function, not in code.
            return _dataAccess.DbORM.SqlScalar<long>($"select dbo.PobierzGlowneKontoNadrzedne({idKlienta})");
        }

        public HashSet<long> PobierzIdKontPodrzednych(IKlient klient, bool tylkoAktywneSubkonta = true)
        {
            // The flag is passed to the table function as 0 or 1. The HashSet collapses any
            // repeated ids.
            return _dataAccess.DbORM.SqlList<long>($"select * from PobierzWszyskieKontaPodrzedne({klient.Id}, {Convert.ToInt32(tylkoAktywneSubkonta)})").ToHashSet();
        }

        /// <summary>
        /// limityprzekoczone chooses between the exceeded-limit template and the normal one, both
        /// on the client and on its group. Returns null when neither the client nor its group has
        /// an id.
        /// </summary>
        public virtual SzablonAkceptacji PobierzSzablonAkceptacji(IKlient klient, bool limityprzekoczone)
        {
            int? idSzablonu = limityprzekoczone
                ? klient.Subkonto_SzablonAkceptacjiPrzekrocznyLimitId
                : klient.Subkonto_SzablonAkceptacjiId;

            if (!idSzablonu.HasValue && klient.Subkonto_SubkontoGrupaId.HasValue)
            {
                var grupa = subAccountGroupProvider.GetSubAccountGroup(klient.Subkonto_SubkontoGrupaId.Value, klient.Subkonta_GlowneKontoNadrzedneId);
                if (grupa != null)
                {
                    idSzablonu = limityprzekoczone
                        ? grupa.SzablonAkceptacjiPrzekrocznyLimitId
                        : grupa.SzablonAkceptacjiId;
                }
            }

            return idSzablonu.HasValue ? acceptanceTemplateProvider.GetAcceptanceTemplate(idSzablonu.Value, klient.Subkonta_GlowneKontoNadrzedneId) : null;
        }

        public void WyczyscCacheLimityKlienta(long idKlienta, IKlient aktualnyKlient, IKlient aktualnyPrzedstawiciel)
        {
            // The in-memory client whose Limity is reset is the current client object when ids
            // match, otherwise a freshly fetched one. The cached entries are removed in both
            // cases.
            if (aktualnyKlient.Id == idKlienta) aktualnyKlient.Limity = null;
            else
            {
                var klient = _clientManager.Pobierz(idKlienta);
                if (klient != null) klient.Limity = null;
            }

            _cache.UsunGdzieKluczRozpoczynaSieOd(idKlienta + kluczLimity);
        }

        public bool CzySubkontoJestUzywane(Klient subkonto, IKlient zadajacy)
        {
            string zapytanie = string.Format(sqlCzySubkontoUzywane, subkonto.Id);
            // The query returns 1 or 0, read directly as a bool.
            bool ilosc = _dataAccess.DbORM.SqlScalar<bool>(zapytanie);
            return ilosc;
        }

        public bool PrzekroczoneLimityKoszyka(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            var klient = koszyk.Klient(zadajacy);
            // A client without limits is never over its limit.
            if (klient.Limity == null) return false;

            // The limit's TypCeny picks net or gross basket total. Only a strictly larger total
            // counts as exceeded: with limit 100, a basket of exactly 100 returns false.
            var wartoscKoszyka = (decimal)(klient.Limity.TypCeny == TypCeny.NetCena ? koszyk.TotalNetValue : koszyk.TotalGrossValue);
            return klient.Limity.LimitDoWykorzystania < wartoscKoszyka;
        }

        public bool MoznaFinalizowacKoszykPrzezLimity(IKoszykiBLL koszyki, IKlient zadajacy)
        {
            var przekroczoneLimity = PrzekroczoneLimityKoszyka(koszyki, zadajacy);
            var szablonAkceptacji = PobierzSzablonAkceptacji(koszyki.Klient(zadajacy), przekroczoneLimity);
            // An over-limit basket can still be finalized if an exceeded-limit acceptance template
            // exists to route it through.
            var mozna = !przekroczoneLimity || szablonAkceptacji != null;
            return mozna;
        }

        public bool PobierzKolejnyPoziomAkceptacji(int idPoziomuAkceptacji, ref SzablonAkceptacjiPoziomy poziom, Dictionary<int, SzablonAkceptacjiPoziomy> poziomyAkceptacji)
        {
            // A template with a single level has no next level.
            if (poziomyAkceptacji.Count == 1) return false;
            // The current id must be a key of the dictionary or the indexer throws;
            // PobierzPoziomAkceptacji checks ContainsKey first. Current Poziom 2 looks for Poziom
            // 3, and if none exists false is returned and poziom is left unchanged.
            var numerKolejnegoPoziomu = poziomyAkceptacji[idPoziomuAkceptacji].Poziom + 1;
            var kolejnyPoziom = poziomyAkceptacji.Values.FirstOrDefault(x => x.Poziom == numerKolejnegoPoziomu);
            if (kolejnyPoziom == null) return false;

            poziom = kolejnyPoziom;
            return true;
        }

        public bool CzyKlientMaKoszykiDoAkceptacji(long idKlienta, out int? ilosc)
        {
            // A cached null means no baskets and returns false without querying again.
            if (_slownikKlientowZAkceptacja.TryGetValue(idKlienta, out ilosc))
            {
                return ilosc.HasValue;
            }

            // GetOrAdd may run the factory more than once under concurrent calls, but only one
            // value is kept for the id.
            ilosc = _slownikKlientowZAkceptacja.GetOrAdd(idKlienta, x => PobierzKlientowZAkceptacjaKoszykow(idKlienta));
            return ilosc.HasValue;
        }

        public void UsunAkceptacjeKoszyka(long idKoszyka)
        {
            _dataAccess.UsunWybrane<AkceptacjaKoszykow, long>(x => x.KoszykId == idKoszyka);
            // Every client's cached count is dropped, because the deleted rows may have counted
            // toward any of them.
            _slownikKlientowZAkceptacja.Clear();
            _slownikKlientowZAkceptacja = new ConcurrentDictionary<long, int?>();
        }

        public bool WyslijKoszykDoAkceptacji(KoszykBll koszyk, IKlient aktualnyKlient)
        {
            // Must be read before UsunAkceptacjeKoszyka deletes the rows it comes from. Otherwise
            // every send would start again at the first level.
            var idPoziomuAkceptacji_Aktualnie = PobierzAktualnyPoziomAkceptacji(koszyk.Id);
            SzablonAkceptacjiPoziomy poziom;
            bool doAkceptacji = CzyKoszykDoAkceptacji(koszyk, idPoziomuAkceptacji_Aktualnie, out poziom, aktualnyKlient);

            //Zawsze przed zapisaniem aktualizujemy poziom akceptacji koszyka.
            UsunAkceptacjeKoszyka(koszyk.Id);
            return AkceptujIUaktualnijKoszyk(koszyk, aktualnyKlient, doAkceptacji, poziom);
        }

        public int? PobierzAktualnyPoziomAkceptacji(long idKoszyka)
        {
            // Only the first stored row's level is used; with no rows the result is null.
            var wynik = _dataAccess.Pobierz<AkceptacjaKoszykow>(null, x => x.KoszykId == idKoszyka);
            int? idSzablonuPoziomu = null;
            if (wynik != null && wynik.Any())
            {
                idSzablonuPoziomu = wynik.First().SzablonAkceptacjiPoziomyId;
            }
            return idSzablonuPoziomu;
        }

        public SzablonAkceptacji AktualnySzablonAkceptacji(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            var limityPrzekroczone = PrzekroczoneLimityKoszyka(koszyk, zadajacy);
            var szablonAkceptacji = PobierzSzablonAkceptacji(koszyk.Klient(zadajacy), limityPrzekroczone);
            return szablonAkceptacji;
        }

        public virtual SzablonAkceptacjiPoziomy PobierzPierwszyPoziomAkceptacjiDlaSzablonu(int szablonId, IKlient klient)
        {
            // Level number 1 of the template, looked up within the client's top account.
            return acceptanceTemplateLevelProvider.GetLevelAcceptanceTemplate(klient.Subkonta_GlowneKontoNadrzedneId, szablonId, 1);
        }

        /// <summary>
        /// Returns false with poziom null when no template applies or no basket item needs
        /// acceptance.
        /// </summary>
        public bool CzyKoszykDoAkceptacji(IKoszykiBLL koszyk, int? idPoziomuAkceptacji_Aktualnie, out SzablonAkceptacjiPoziomy poziom, IKlient zadajacy)
        {
            poziom = null;
            var szablon = AktualnySzablonAkceptacji(koszyk, zadajacy);
            if (szablon == null) return false;

            if (!CzySaPozycjeDoAkceptacji(koszyk, zadajacy)) return false;

            return PobierzPoziomAkceptacji(koszyk.Klient(zadajacy), idPoziomuAkceptacji_Aktualnie, ref poziom, szablon, zadajacy);
        }

        public bool PobierzPoziomAkceptacji(IKlient klientKoszyka, int? idPoziomuAkceptacji_Aktualnie, ref SzablonAkceptacjiPoziomy poziom, SzablonAkceptacji szablon, IKlient zadajacy)
        {
            // A basket already on a level of this template moves to the next level, and false is
            // returned when it is on the last one. If the stored id is not a level of this
            // template, the basket starts again at level 1.
            if (idPoziomuAkceptacji_Aktualnie.HasValue)
            {
                // Levels are scoped by the requester's top account here, while the first level
                // below is scoped by the basket client's.
                var poziomyAkceptacji = acceptanceTemplateLevelProvider.GetAllAcceptanceTemplateLevelsByAcceptanceTemplateId(szablon.Id, zadajacy.Subkonta_GlowneKontoNadrzedneId).ToDictionary(x => x.Id,x => x);
                if (poziomyAkceptacji.ContainsKey(idPoziomuAkceptacji_Aktualnie.Value))
                {
                    return PobierzKolejnyPoziomAkceptacji(idPoziomuAkceptacji_Aktualnie.Value, ref poziom, poziomyAkceptacji);
                }
            }
            poziom = PobierzPierwszyPoziomAkceptacjiDlaSzablonu(szablon.Id, klientKoszyka);
            // A first level with no clients assigned is a configuration error and stops the send
            // with an exception.
            if (!poziom.Klienci.Any())
            {
                throw new Exception($"Dla szalonu akceptacji: {szablon.Id} jest zdefiniowany poziom: {poziom.Id} który nie ma ustawionych klientów.");
            }
            return true;
        }

        private HashSet<long> PobierzProduktBezAkceptacji(long klientId)
        {
            return _dataAccess.DbORM.SqlList<long>($"select * from PobierzProduktBezAkceptacji({klientId})").ToHashSet();
        }

        private bool CzySaPozycjeDoAkceptacji(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            // Without the KoszykiAkceptacja license no basket ever needs acceptance.
            if (!_config.Licenses.Contains(Licencje.KoszykiAkceptacja))
                return false;

            var produktyBezKoniecznejAkceptacji = PobierzProduktBezAkceptacji(koszyk.KlientId);
            // True when at least one item's product is outside the exempt set; an empty basket
            // gives false.
            var wynik = koszyk.BasketItems.Any(x => !produktyBezKoniecznejAkceptacji.Contains(x.ProduktId));
            return wynik;
        }

        /// <summary>
        /// Takes the client's own cost center ids, or else its group's, and keeps only those the
        /// top account defines. If that leaves nothing, or no ids were set, all of the top
        /// account's centers are returned. Example: top account {1,2,3} with client ids {2,9} gives
        /// {2}, and ids {9} give all three. Returns null when the top account has none.
        /// </summary>
        public Dictionary<int, string> PobierzDostepneMiejscaKosztow(IKlient aktualnyKlient)
        {
            int[] miejscaKosztow = null;

            if (aktualnyKlient.Subkonto_MiejsceKosztowId != null)
            {
                miejscaKosztow = aktualnyKlient.Subkonto_MiejsceKosztowId;
            }
            else if (aktualnyKlient.Subkonto_SubkontoGrupaId.HasValue)
            {
                // Groups are loaded once per top account, so later group changes are not seen
                // through this cache.
                if (_cecheGrup == null)
                {
                    _cecheGrup = new Dictionary<long, Dictionary<int, SubkontoGrupa>>();
                }

                if (!_cecheGrup.TryGetValue(aktualnyKlient.Subkonta_GlowneKontoNadrzedneId, out var grupa))
                {
                    grupa = subAccountGroupProvider.GetSubAccountGroups(aktualnyKlient.Subkonta_GlowneKontoNadrzedneId).ToDictionary(x => x.Id, x => x);
                    _cecheGrup.Add(aktualnyKlient.Subkonta_GlowneKontoNadrzedneId, grupa);
                }


                if (grupa.TryGetValue(aktualnyKlient.Subkonto_SubkontoGrupaId.Value, out var sg))
                {
                    if (sg.MiejsceKosztowId != null)
                        miejscaKosztow = sg.MiejsceKosztowId;
                }
            }

            var idGlownegoKontaNadrzednego = aktualnyKlient.Subkonta_GlowneKontoNadrzedneId;
            var miejscaKosztowGlownegoKontaNadrzednego = costCenterProvider.GetCostCenters(idGlownegoKontaNadrzednego);

            if (miejscaKosztowGlownegoKontaNadrzednego != null && miejscaKosztowGlownegoKontaNadrzednego.Any())
            {
                if (miejscaKosztow != null)
                {
                    var miejscaKosztowSubkonta = miejscaKosztowGlownegoKontaNadrzednego.Where(x => miejscaKosztow.Contains(x.Id)).ToDictionary(x => x.Id, x => x.Nazwa);
                    if (miejscaKosztowSubkonta.Any())
                    {
                        return miejscaKosztowSubkonta;
                    }
                }

                return miejscaKosztowGlownegoKontaNadrzednego.ToDictionary(x => x.Id, x => x.Nazwa);
            }

            return null;
        }

        /// <summary>
        /// Fills LimityNaOferte on each template in place and returns the same list.
        /// </summary>
        public IList<SzablonLimitow> BindPodSelect(int jezykId, IKlient aktualnyKlient, IList<SzablonLimitow> obiekty, object parametrDoMetodyPoSelect)
        {
            foreach (var szablonLimitow in obiekty)
            {
                szablonLimitow.LimityNaOferte = PobierzLimityOfertDlaSzablonu(szablonLimitow, aktualnyKlient);
            }

            return obiekty;
        }

        public List<LimityOfertDlaSzablonu> PobierzLimityOfertDlaSzablonu(SzablonLimitow szablon, IKlient aktualnyKlient)
        {
            // A null client is rejected, while a null template is passed as id 0.
            if (aktualnyKlient == null)
            {
                throw new Exception("Nie można pobierać limitów dla ofert nie podając klienta");
            }

            return _dataAccess.DbORM
                .SqlList<LimityOfertDlaSzablonu>($"select * from LimityOfertDlaSzablonu({szablon?.Id ?? 0}, {aktualnyKlient.Id})");
        }

        public void BindPoAktualizacjiLimitNaOferte(IList<object> limity)
        {
            // Removes every cached LimitNaOferte entry by using the key built from null arguments
            // as a prefix.
            _cache.UsunGdzieKluczRozpoczynaSieOd(_cache.GetCacheKey<LimitNaOferte>(null, null, null));
        }

        public List<WykorzystanyLimitOfert> PobierzLimityNaOferty(IKlient aktualnyKlient)
        {
            // Without the SzablonyLimitow license the result is null, not an empty list.
            if (!_config.Licenses.Contains(Licencje.SzablonyLimitow))
                return null;

            return _dataAccess.DbORM
                .SqlList<WykorzystanyLimitOfert>($"select * from PobierzWykorzystaneLimityZOfert({aktualnyKlient.Id})");
        }

        /// <summary>
        /// Uses the same fallback as the acceptance template: the client's own id first, then its
        /// group's.
        /// </summary>
        public SzablonLimitow PobierzSzablonLimitow(IKlient klient)
        {
            if (!_config.Licenses.Contains(Licencje.SzablonyLimitow))
                return null;

            int? idSzablonu = klient.Subkonto_SzablonLimitowId;
            if (!idSzablonu.HasValue && klient.Subkonto_SubkontoGrupaId.HasValue)
            {
                var grupa = subAccountGroupProvider.GetSubAccountGroup(klient.Subkonto_SubkontoGrupaId.Value, klient.Subkonta_GlowneKontoNadrzedneId);
                if (grupa != null)
                {
                    idSzablonu = grupa.SzablonLimitowId;
                }
            }

            return idSzablonu.HasValue ? _dataAccess.PobierzPojedynczy<SzablonLimitow>(idSzablonu, klient.Subkonta_GlowneKontoNadrzedne()) : null;
        }

        /// <summary>
        /// The flag is set when the client has sub-accounts in the map. A flagged client with none
        /// keeps the flag only if its direct parent has sub-accounts. Example: flagged client 7
        /// with no entry, parent 3 mapped to [7,8], stays an admin. Without parent 3 in the map it
        /// loses the flag.
        /// </summary>
        public void UstawAdministratoraSubkont(Klient klient, Dictionary<long, List<long>> nadrzednyZSubkontami)
        {
            if (!nadrzednyZSubkontami.TryGetValue(klient.Id, out var idSubkont))
            {
                idSubkont = new List<long>();
            }

            if (idSubkont.Any() && !klient.Subkonto_AdministratorSubkont)
            {
                klient.Subkonto_AdministratorSubkont = true;
            }

            if (klient.Subkonto_AdministratorSubkont && !idSubkont.Any())
            {
                bool nadrzednySaCzyAdministrator =
                    klient.KlientNadrzednyId.HasValue && nadrzednyZSubkontami.TryGetValue(klient.KlientNadrzednyId.Value, out var podrzedne) && podrzedne.Any();
                if (!nadrzednySaCzyAdministrator)
                {
                    klient.Subkonto_AdministratorSubkont = false;
                }
            }
        }

        /// <summary>
        /// Limits groups to those owned by the requester's top parent account.
        /// </summary>
        public Expression<Func<SubkontoGrupa, bool>> WeryfikatorSubkontGrup(IKlient zadajacy)
        {
            return x => x.KlientId == zadajacy.Subkonta_GlowneKontoNadrzedneId;
        }

        /// <summary>
        /// Limits templates to those whose Tworca is the requester.
        /// </summary>
        public Expression<Func<SzablonLimitow, bool>> WeryfikatorLimitow(IKlient zadajacy)
        {
            return x => x.Tworca == zadajacy.Id;
        }
    }
}
