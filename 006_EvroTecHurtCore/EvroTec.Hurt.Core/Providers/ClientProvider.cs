using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Attributes.Patch;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.IncludeOptions;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Klienci i pracownicy platformy (tabela Klient; Kategorie - Id kategorii klienta, JSV).
    /// </summary>
    public class ClientProvider : IClientProvider
    {
        private readonly IDaneDostep daneDostep;

        public ClientProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Klient o podanym Id z jego kategoriami; null, gdy go nie ma. </summary>
        public ClientDto GetClient(long id, ClientDto requestingClient)
        {
            return Pobierz(id);
        }

        /// <summary> Konto pracownika o podanym Id (autor zmian wykonywanych przez moduły); null, gdy go nie ma. </summary>
        public ClientDto PobierzPracownika(long id)
        {
            return Pobierz(id);
        }

        private ClientDto Pobierz(long id)
        {
            var klient = daneDostep.DbORM.SqlList<Model.Klient>("SELECT Id, Nazwa, Email, JezykId, Kategorie FROM Klient WHERE Id = @id", new { id }).FirstOrDefault();
            return klient == null ? null : new ClientDto
            {
                Id = klient.Id,
                Name = klient.Nazwa,
                Email = klient.Email,
                LanguageId = klient.JezykId,
                CategoryIds = klient.Kategorie ?? new long[0]
            };
        }

        /// <summary> Zakłada konto superadministratora (superadmin@evrotec.net.pl, rola SuperAdministrator) z kolejnym Id. </summary>
        public void GenerateSuperAdminAccount()
        {
            daneDostep.DbORM.ExecuteNonQuery("INSERT INTO Klient (Id, Nazwa, Email, Role) SELECT COALESCE(MAX(Id), 0) + 1, 'Superadmin', 'superadmin@evrotec.net.pl', '[SuperAdministrator]' FROM Klient");
        }

        /// <summary> Klient, którego loginem jest podany adres email; null, gdy go nie ma. </summary>
        public Klient GetClientByLogin(string login)
        {
            return daneDostep.DbORM.SqlList<Klient>("SELECT * FROM Klient WHERE Email = @login", new { login }).FirstOrDefault();
        }

        /// <summary> Klucz linku wypisania z newslettera: skrót SHA-256 (hex) z Id klienta i jego adresu email. </summary>
        public string GetNewsletterResignKey(long clientId, string email)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(clientId + ":" + email)).Select(x => x.ToString("x2")));
            }
        }

        #region Niewołane przez zadania tego wydania

        void IClientProvider.CheckIfClientCanLogIn(Klient clientToLogIn, string ipAddress) => throw new NotSupportedException();
        bool IClientProvider.CheckIfPasswordChangeIsRequired(Klient client) => throw new NotSupportedException();
        long? IClientProvider.CheckIfClientExists(string login) => throw new NotSupportedException();
        bool IClientProvider.ChangePassword(IKlient client, string newPassword) => throw new NotSupportedException();
        void IClientProvider.GenerateKeysForAdministrators() => throw new NotSupportedException();
        void IClientProvider.GenerateMissingLogins() => throw new NotSupportedException();
        List<Klient> IClientProvider.GetClients(Action<IFilterClientDb> filterQuery, ClientProviderIncludeOptions includeOptions) => throw new NotSupportedException();
        Klient IClientProvider.GetClient(Guid sessionId, string ipAddress) => throw new NotSupportedException();
        Klient IClientProvider.GetClient(string login, string password, string ipAddress) => throw new NotSupportedException();
        Guid? IClientProvider.GetClientApiKey(long clientId) => throw new NotSupportedException();
        void IClientProvider.GenerateClientApiKey(IKlient client, bool sendMailNotification, string clientIp) => throw new NotSupportedException();
        void IClientProvider.PatchClients(Dictionary<long, Dictionary<ClientPatchAttribute, object>> clientsPatch) => throw new NotSupportedException();
        bool IClientProvider.UnlockClientIPAddress(string gid, string ipKlienta) => throw new NotSupportedException();
        Dictionary<long, long> IClientProvider.GetClientOffers(Klient client, Dictionary<long, Dictionary<long, long>> clientsOffers) => throw new NotSupportedException();
        bool IClientProvider.DeactivateClients(IEnumerable<long> enumerable) => throw new NotSupportedException();
        void IClientProvider.ResetPassword(IKlient client, string newPublicPassword, string clientIp) => throw new NotSupportedException();
        void IClientProvider.ResetPassword(IKlient client, string clientIp) => throw new NotSupportedException();
        Dictionary<long, List<long>> IClientProvider.GetMastersVsSlavesIds() => throw new NotSupportedException();
        long? IClientProvider.CheckIfEmailAddressIsAvailable(string email) => throw new NotSupportedException();
        Klient IClientProvider.GetclientToUpdate(long[] accountsIds, HashSet<string> logins, HashSet<string> emails, long clientId, bool active) => throw new NotSupportedException();
        Klient IClientProvider.GetClient(long id) => throw new NotSupportedException();
        Dictionary<long, HashSet<long>> IClientProvider.GetAllFavouritesGroupByClient() => throw new NotSupportedException();
        Dictionary<long, HashSet<long>> IClientProvider.GetAllAwaitedGroupByClient() => throw new NotSupportedException();
        HashSet<long> IClientProvider.GetFavouritesProductIds(long clientId) => throw new NotSupportedException();

        #endregion

        /// <summary> Produkty ulubione klienta (KlientProduktUlubiony). </summary>
        public void AddProductToFavourite(long clientId, long productId)
        {
            daneDostep.DbORM.ExecuteSql("INSERT OR IGNORE INTO KlientProduktUlubiony (KlientId, ProduktId) VALUES (@clientId, @productId)", new { clientId, productId });
        }

        public void RemoveProductFromFavorites(long clientId, long productId)
        {
            daneDostep.DbORM.ExecuteSql("DELETE FROM KlientProduktUlubiony WHERE KlientId = @clientId AND ProduktId = @productId", new { clientId, productId });
        }

        /// <summary> Produkty, o których dostępności klient chce być poinformowany (KlientProduktOczekiwany). </summary>
        public HashSet<long> GetAllAwaitedProductForClient(long clientId)
        {
            return new HashSet<long>(daneDostep.DbORM.SqlList<long>("SELECT ProduktId FROM KlientProduktOczekiwany WHERE KlientId = @clientId", new { clientId }));
        }

        public void AddProductToAwaited(long clientId, long productId)
        {
            daneDostep.DbORM.ExecuteSql("INSERT OR IGNORE INTO KlientProduktOczekiwany (KlientId, ProduktId) VALUES (@clientId, @productId)", new { clientId, productId });
        }

        public void RemoveProductFromAwaited(long clientId, long productId)
        {
            daneDostep.DbORM.ExecuteSql("DELETE FROM KlientProduktOczekiwany WHERE KlientId = @clientId AND ProduktId = @productId", new { clientId, productId });
        }
    }
}
