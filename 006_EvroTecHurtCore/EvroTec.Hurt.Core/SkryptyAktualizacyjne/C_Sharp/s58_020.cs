/*
 * Update script that redefines the URL views and functions for product categories and contents,
 * then deletes URL history rows. Uruchom reads the default language ID, runs the four ALTER
 * statements in one transaction, and then runs the history delete outside that transaction. Each
 * step opens its own connection, using the connection string read at construction.
 */
using System.Data.SqlClient;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Updates url table, views and function given to url.
    /// </summary>
    public class s58_020 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Read when the script object is created. A missing "MainConnectionString" entry makes the
        /// indexer return null, and the ConnectionString access then throws.
        /// </summary>
        private string _connectionstring = System.Configuration.ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;
       
        public void Uruchom(IQueryWrapper dbContext)
        {
            int baseLanguageId = Model48.Dependency.Resolver.Resolve<IConfigBLL>().JezykIDDomyslny;
            UpdateUrlViewsAndFunctions(baseLanguageId);
            // Runs after the ALTERs, so the delete joins against the new view definitions. If the
            // ALTER step throws, this call is never reached.
            RemoveUrlHistory();
        }

        /// <summary>
        /// Reuses one command: each call replaces the text and executes it, so statements run
        /// through this command share its transaction.
        /// </summary>
        void ExecuteSql(SqlCommand command, string sql)
        {
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        public void RemoveUrlHistory()
        {
            // The first branch selects history rows for products whose Widoczny is 0. The second
            // selects rows whose stored URL equals a URL that the product, category or content
            // views currently produce. UNION ALL can return the same ID twice, which IN accepts.
            var sql = 
                @"delete UrlHistory where id in(select oldUrl.Id from UrlHistory oldUrl 
                left join Produkt p on ObjectType like 'Product' and oldUrl.ObjectId = p.Id
                 where p.Widoczny = 0 				 
Union ALL 
select  oldUrl.Id from UrlHistory oldUrl 
	left join vGetBasicInformationAboutProductsToUrl newUrl on oldUrl.ObjectUrl = newUrl.link 
	left join vGetBasicInformationAboutProductCategoriesToUrl newCategoryUrl on oldUrl.ObjectUrl = newCategoryUrl.finalUrl
	left join vGetBasicInformationAboutContentsToUrl newContentUrl on oldUrl.ObjectUrl = newContentUrl.ContentUrl
where newUrl.link is not null or newCategoryUrl.finalUrl  is not null or newContentUrl.ContentUrl is not null)";

            using (var conn = new SqlConnection(_connectionstring))
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                command.Connection = conn;
                ExecuteSql(command, sql);
            }
        }

        void UpdateUrlViewsAndFunctions(int baseLanguageId)
        {
            // Cross joins every language with every category. It uses the translated name when one
            // exists, otherwise the category name, lower-cased by the helper. If the lower-cased
            // text contains two question marks, it falls back to the untranslated name.
            var updateVproductUrl = 

             @"ALTER VIEW [dbo].[vGetBasicInformationAboutProductCategoriesToUrl]
	AS
	select CategoryId, languageId, finalUrl = case when lowerTranslation like '%??%' then dbo.GetFinalUrl(dbo.GetLowerStringWithoutSpecialChar(categoryName)) else dbo.GetFinalUrl(lowerTranslation) end, 
	BasicPhrase = case when translationPhrase is null then categoryName else translationPhrase end from (
		select CategoryId = kp.Id, languageId = lang.Id, translationPhrase = Wpis, categoryName = kp.Nazwa, 
			lowerTranslation = case when wpis is null then dbo.GetLowerStringWithoutSpecialChar(kp.Nazwa) else dbo.GetLowerStringWithoutSpecialChar(wpis) end 
			from Jezyk lang WITH (NOLOCK) join KategoriaProduktu kp WITH (NOLOCK) on 1=1 left join Tlumaczenie translations on  kp.Id = translations.ObiektId and lang.Id=translations.JezykId
			and translations.Typ = '""EvroTec.Hurt.Model.KategoriaProduktu, EvroTec.Hurt.Model""' and translations.Pole like 'Nazwa' )productCategories";

            // Combines current category URLs (prio = ID) with history rows (prio = −ID), and for
            // each language and URL, abs(min(prio)) chooses the row that owns the URL. Every other
            // row, and any row with an empty URL, gets "-ID" appended. Example: categories 4 and 7
            // both produce "buty" and there is no history, so 4 keeps "buty" and 7 becomes
            // "buty-7".
            var updateGetProducktCategoriesUrl =
                @"ALTER FUNCTION [dbo].[GetProducktCategoriesUrl]()
    RETURNS @ProductCategoriesUrl TABLE
    (
        CategoryId bigint,
        languageId int,
        categoryUrl varchar(1500),
        BasicPhrase varchar(1500),
	    Actual bit
    )AS BEGIN
        Declare @tmp TABLE
        (
            CategoryId bigint NOT NULL,
            languageId int,
            categoryUrl varchar(1500),
            BasicPhrase varchar(1500),
            prio bigint NOT NULL,
	        Actual bit
            INDEX tmp1_3 CLUSTERED (categoryUrl),
            INDEX tmp1_1 NONCLUSTERED (languageId)
        )
        
        INSERT INTO @tmp
                select CategoryId, LanguageId, link = finalUrl, BasicPhrase, prio = CategoryId, Actual = 1 from vGetBasicInformationAboutProductCategoriesToUrl
            union
                select ProductId= ObjectId,LanguageId = languageId, productUrl = ObjectUrl, BasicPhrase = ObjectUrl, prio = -1 * ObjectId, Actual = 0 from UrlHistory where ObjectType like 'ProductCategory'	
    
        Insert INTO @ProductCategoriesUrl
            select info.CategoryId, info.LanguageId, info.categoryUrl + case when (duplication.prodId is null or info.CategoryId = duplication.prodId) and info.categoryUrl<>'' then '' else CONCAT('-', cast(info.CategoryId as varchar(20))) end, info.BasicPhrase, info.Actual from @tmp info 
            left join (
                select languageId, categoryUrl, prodId= abs(min(prio)) from @tmp minProductId group by languageId, categoryUrl	
            )duplication on duplication.languageId = info.languageId and duplication.categoryUrl = info.categoryUrl 
        Return
    END";

            var updateVContentUrl =
      @"ALTER VIEW [dbo].[vGetBasicInformationAboutContentsToUrl]
	AS
		select ContentID, languageId, ContentUrl = case when lowerTranslation like '%??%' then  dbo.GetFinalUrl(dbo.GetLowerStringWithoutSpecialChar(productName)) else  dbo.GetFinalUrl(lowerTranslation) end, 
	BasicPhrase = case when translationPhrase is null then productName else translationPhrase end from (
		select ContentID = content.Id, languageId = lang.Id, translationPhrase = Wpis, productName = content.Symbol, 
			lowerTranslation = case when wpis is null then dbo.GetLowerStringWithoutSpecialChar(content.Symbol) else dbo.GetLowerStringWithoutSpecialChar(wpis) end 
			from Jezyk lang join Tresc content on 1=1 left join Tlumaczenie translations on  content.Id = translations.ObiektId and lang.Id=translations.JezykId
			and translations.Typ = '""EvroTec.Hurt.Model.Tresc, EvroTec.Hurt.Model""' and translations.Pole like 'Symbol'where content.Aktywny=1 and content.Symbol is not null)content";

            // Unlike the category function, this returns content URLs as the view produces them,
            // with no history rows and no duplicate suffix.
            var updateGetContentsUrl = @"ALTER FUNCTION [dbo].[GetContentsUrl]()
RETURNS @ContentsUrl TABLE
(
    ContentId bigint,
	languageId int,
	ContentUrl varchar(1500),
	Actual bit,
    BasicPhrase varchar(1500)
)AS BEGIN
	Insert INTO @ContentsUrl
		select ContentId, languageId, ContentUrl = ContentUrl, Actual=1, BasicPhrase from vGetBasicInformationAboutContentsToUrl
	Return
END";

            using (var conn = new SqlConnection(_connectionstring))
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                // All four ALTERs either succeed together or are rolled back together. Any
                // exception is rethrown to the caller after the rollback.
                SqlTransaction transaction = conn.BeginTransaction();

                command.Connection = conn;
                command.Transaction = transaction;
                try
                {
                ExecuteSql(command, updateVproductUrl);
                ExecuteSql(command, updateGetProducktCategoriesUrl);
                ExecuteSql(command, updateVContentUrl);
                ExecuteSql(command, updateGetContentsUrl);
                transaction.Commit();
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }
}
