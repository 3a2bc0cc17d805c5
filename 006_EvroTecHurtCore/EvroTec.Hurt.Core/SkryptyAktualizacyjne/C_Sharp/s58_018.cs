/*
 * Redefines the product URL view, if it exists, and then prunes the URL history against the new
 * definition. The order matters because RemoveUrlHistory compares history URLs with the view's
 * links. The two statements run on separate connections with no transaction.
 */
using System.Data.SqlClient;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_018 : ISkryptAktualizujacy
    {
        //Ustawiamy na staly connection string z web.config poniewaz dostarczany tak jak i cala reszta connection string jest localizatorem w hashowanej postaci
        //I wykonanie try execute na nim rzuca wyjatkiem
        private string _connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;

        public void Uruchom(IQueryWrapper dbContext)
        {
            var baseLanguageId = EvroTec.Hurt.Model48.Dependency.Resolver.Resolve<IConfigBLL>().JezykIDDomyslny;
            UpdateProductUrlView(baseLanguageId);
            RemoveUrlHistory();
        }

        /// <summary>
        /// Each call opens and disposes its own connection, built from the configured connection
        /// string.
        /// </summary>
        private void ExecuteSql(string sql)
        {
            using (var con = new SqlConnection(_connectionstring))
            {
                con.Open();
                using (var command = new SqlCommand(sql, con))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs after UpdateProductUrlView in Uruchom, so the matching uses the altered view's
        /// links; a history row of a hidden product is removed whether or not its URL matches.
        /// </summary>
        public void RemoveUrlHistory()
        {
            //Usuwamy wszystkie niedostepne wpisy w historii, lub urle aktualne urle do produktow / kategorii
            var sql = @"delete UrlHistory where id in (select oldUrl.Id from UrlHistory oldUrl 
                left join Produkt p on ObjectType like 'Product' and oldUrl.ObjectId = p.Id
                 where p.Widoczny = 0 				 
Union ALL select  oldUrl.Id from UrlHistory oldUrl left join vGetBasicInformationAboutProductsToUrl newUrl on 
	oldUrl.ObjectUrl = newUrl.link where newUrl.link is not null)";
            ExecuteSql(sql);
        }

        /// <summary>
        /// Alters the view only when it exists; otherwise nothing is created. The base language Id
        /// is embedded as a constant. In this verbatim string each "" becomes one double quote, so
        /// Typ is compared with the type name wrapped in double quotes. The view relies on
        /// dbo.GetFinalUrl being present.
        /// </summary>
        private void UpdateProductUrlView(int baseLanguageId)
        {
            var sql = string.Format($@"IF EXISTS (SELECT OBJECT_ID('dbo.vGetBasicInformationAboutProductsToUrl') FROM sys.objects WHERE type = 'V' AND name = 'vGetBasicInformationAboutProductsToUrl' AND SCHEMA_ID = SCHEMA_ID('dbo')) 
                BEGIN
                    EXEC('ALTER VIEW [dbo].[vGetBasicInformationAboutProductsToUrl]
	                    AS
	                    select ProductId= p.Id, LanguageId={baseLanguageId}, link = dbo.GetFinalUrl(p.Nazwa), p.Nazwa, prio = p.Id, Actual=1 from Produkt p where Widoczny=1
                    union all
                    select ProductId = ObiektId, LanguageId=JezykId, link = dbo.GetFinalUrl(Wpis), BasicPhrase = Wpis, prio = ObiektId, Actual=1  from Tlumaczenie 
	                    where Typ = ''""EvroTec.Hurt.Core.ModelBLL.ProduktBazowy, EvroTec.Hurt.Core""'' and Pole like ''Nazwa''')
                END");
            ExecuteSql(sql);
        }
    }
}
