/*
 * Replaces the database objects used to build product URLs and then prunes UrlHistory. The
 * function GetProducktsUrl, the view vGetBasicInformationAboutProductsToUrl and the function
 * GetFinalUrl are first renamed with an Old suffix and then created anew. Each step is its own SQL
 * batch on a fresh SqlConnection from the MainConnectionString setting, so steps commit one by one
 * with no shared transaction. Creation order matters: the view calls GetFinalUrl, GetProducktsUrl
 * reads the view, and the history cleanup joins the view. Every rename and create is guarded by an
 * existence check, so a rerun skips work already done.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.UnityDependencyResolver;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s60_007 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Read when the instance is constructed, so a missing MainConnectionString entry makes
        /// construction throw.
        /// </summary>
        private string _connectionstring = ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;

        public void Uruchom(IQueryWrapper dbContext)
        {
            // The default language id is written into the view text as the LanguageId of base
            // product names.
            var configBLL = Resolver.Resolve<IConfigBLL>();
            var baseLanguageId = configBLL.JezykIDDomyslny;

            // Renames run before the creates below, because each create is skipped while an object
            // with the target name exists.
            RenameObject(function: true, "GetProducktsUrl",        "GetProducktsUrlOld");
            RenameObject(function: false, "vGetBasicInformationAboutProductsToUrl", "vGetBasicInformationAboutProductsToUrlOld");
            RenameObject(function: true, "GetFinalUrl", "GetFinalUrlOld");

            AddFinalUrlFunction();
            AddProductUrlView(baseLanguageId);
            AddGetProducktsUrlFunction();
            RemoveUrlHistory();
        }

        /// <summary>
        /// Renames schema.oldName to newName only when oldName exists as the requested kind and
        /// newName does not. Example: on a first run GetFinalUrl becomes GetFinalUrlOld; on a rerun
        /// GetFinalUrlOld already exists, so the newly created GetFinalUrl is left alone.
        /// </summary>
        private void RenameObject(bool function, string oldName, string newName, string schema = "dbo")
        {
            string iftestName1;
            string iftestName2;

            if (function)
            {
                // type_desc LIKE 'SQL_%FUNCTION' covers scalar and table-valued SQL functions;
                // views are matched by type 'V' instead.
                iftestName1 = @"SELECT OBJECT_ID('" + schema + "." + oldName + "') FROM sys.objects WHERE "+"type_desc LIKE 'SQL_%FUNCTION' AND name = '" + oldName + @"' AND SCHEMA_ID = SCHEMA_ID('" + schema + "')";
                iftestName2 = @"SELECT OBJECT_ID('" + schema + "." + newName + "') FROM sys.objects WHERE "+"type_desc LIKE 'SQL_%FUNCTION' AND name = '" + newName + @"' AND SCHEMA_ID = SCHEMA_ID('" + schema + "')";
            }
            else 
            {
                iftestName1 = @"SELECT OBJECT_ID('" + schema + "." + oldName + "') FROM sys.objects WHERE type = 'V' AND name = '" + oldName + @"' AND SCHEMA_ID = SCHEMA_ID('" + schema + "')";
                iftestName2 = @"SELECT OBJECT_ID('" + schema + "." + newName + "') FROM sys.objects WHERE type = 'V' AND name = '" + newName + @"' AND SCHEMA_ID = SCHEMA_ID('" + schema + "')";
            }

            // sp_rename takes the schema-qualified old name but the bare new name, so the object
            // stays in the same schema.
            var sql = @"IF EXISTS (" + iftestName1 + @")
BEGIN 
IF NOT EXISTS(" + iftestName2 + @")
BEGIN
EXEC sp_rename '" + schema + "." + oldName + "', '" + newName + @"'; 
END
END";

            ExecuteSql(sql);
        }

        /// <summary>
        /// Each call opens and disposes its own connection, so statements here run outside any
        /// IQueryWrapper transaction and commit immediately.
        /// </summary>
        private void ExecuteSql(string sql)
        {
            using (SqlConnection connection =  new SqlConnection(_connectionstring))
            {
                connection.Open();

                
                using (var command = new SqlCommand(sql, connection))
                {                    
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes two kinds of history rows: Product entries whose product has Widoczny = 0, and
        /// any entry whose ObjectUrl equals a link the view currently produces. Because the WHERE
        /// tests p.Widoczny, history rows without a matching product fall out of the first branch.
        /// </summary>
        public void RemoveUrlHistory()
        {
            var sql = @"delete UrlHistory where id in (select oldUrl.Id from UrlHistory oldUrl 
                left join Produkt p on ObjectType like 'Product' and oldUrl.ObjectId = p.Id
                 where p.Widoczny = 0 				 
Union ALL select  oldUrl.Id from UrlHistory oldUrl left join vGetBasicInformationAboutProductsToUrl newUrl on 
	oldUrl.ObjectUrl = newUrl.link where newUrl.link is not null)";

            ExecuteSql(sql);
        }

        /// <summary>
        /// Merges current links from the view (Actual 1, prio = product id) with history URLs of
        /// visible products (Actual 0, prio = minus ObjectId), then suffixes clashing URLs per
        /// language. The owner of each language and URL is abs(min(prio)). Current links chair for
        /// products 5 and 7 give min 5, so 7 gets chair-7. A history row chair for product 9 gives
        /// min -9, so 9 owns chair and products 5 and 7 become chair-5 and chair-7.
        /// </summary>
        private void AddGetProducktsUrlFunction()
        {
            // INSERT uses select * from the view, so the view's column order must match the @tmp
            // columns by position.
            var sql = @"
                IF NOT EXISTS (SELECT OBJECT_ID('dbo.GetProducktsUrl') FROM sys.objects WHERE type_desc LIKE 'SQL_%FUNCTION' AND name = 'GetProducktsUrl' AND SCHEMA_ID = SCHEMA_ID('dbo')) 
                BEGIN
                    EXEC('CREATE FUNCTION [dbo].[GetProducktsUrl]()
                    RETURNS @ProductsUrl TABLE
                    (
                        ProductId bigint,
	                    languageId int,
	                    productUrl varchar(1500),
	                    BasicPhrase varchar(1500),
	                    Actual bit
                    )AS BEGIN
	                    Declare @tmp TABLE
	                    (
		                    ProductId bigint NOT NULL,
		                    languageId int,
		                    productUrl varchar(1500),
		                    BasicPhrase varchar(1500),
		                    prio bigint NOT NULL,
	                        Actual bit
		                    INDEX tmp1_3 CLUSTERED (productUrl),
		                    INDEX tmp1_1 NONCLUSTERED (languageId)
	                    )
	                    
	                    INSERT INTO @tmp 
		                    select * from vGetBasicInformationAboutProductsToUrl
			                    union all 
		                    select ProductId= ObjectId,LanguageId = languageId, productUrl = ObjectUrl, BasicPhrase = ObjectUrl, prio = -1 * ObjectId, Actual=0 
			                    from UrlHistory uh
		                    join Produkt p on p.Id = uh.ObjectId where ObjectType like ''Product'' and p.Widoczny = 1

	                    Insert INTO @ProductsUrl
		                    select info.ProductId, info.LanguageId, info.productUrl + case when duplication.prodId is null or info.ProductId = duplication.prodId then '''' else CONCAT(''-'', cast(info.ProductId as varchar(20))) end, info.BasicPhrase, info.Actual from @tmp info 
		                    left join (
			                    select languageId, productUrl, prodId= abs(min(prio)) from @tmp minProductId group by languageId, productUrl	
		                    )duplication on duplication.languageId = info.languageId and duplication.productUrl = info.productUrl 
	                    Return
                    END')
                END";

            ExecuteSql(sql);
        }

        /// <summary>
        /// The view lists base names of visible products under baseLanguageId and translated names
        /// from Tlumaczenie under their own JezykId. The Typ literal includes surrounding
        /// double-quote characters, since each doubled double quote in the verbatim string yields
        /// one, and single quotes are doubled for the nested EXEC literal.
        /// </summary>
        private void AddProductUrlView(int baseLanguageId)
        {
            var sql = string.Format(@"IF NOT EXISTS (SELECT OBJECT_ID('dbo.vGetBasicInformationAboutProductsToUrl') FROM sys.objects WHERE type = 'V' AND name = 'vGetBasicInformationAboutProductsToUrl' AND SCHEMA_ID = SCHEMA_ID('dbo')) 
                BEGIN
                    EXEC('CREATE VIEW [dbo].[vGetBasicInformationAboutProductsToUrl]
	                    AS
	                    select ProductId= p.Id, LanguageId={0}, link = dbo.GetFinalUrl(p.Nazwa), p.Nazwa, prio = p.Id, Actual=1 from Produkt p where Widoczny=1
                    union all
                    select ProductId = ObiektId, LanguageId=JezykId, link = dbo.GetFinalUrl(Wpis), BasicPhrase = Wpis, prio = ObiektId, Actual=1  from Tlumaczenie 
	                    where Typ = ''""EvroTec.Hurt.Core.ModelBLL.ProduktBazowy, EvroTec.Hurt.Core""'' and Pole like ''Nazwa''')
                END", baseLanguageId);

            ExecuteSql(sql);
        }

        /// <summary>
        /// The WHILE loop is needed because one REPLACE pass leaves shorter runs behind: a---b
        /// becomes a--b on the first pass and a-b on the second. The trailing TRIM then strips
        /// dashes that conversion left at either end.
        /// </summary>
        private void AddFinalUrlFunction() 
        {
            string finalUrlFunctionAdd = @"IF NOT EXISTS (SELECT OBJECT_ID('dbo.GetFinalUrl') FROM sys.objects WHERE type_desc LIKE 'SQL_%FUNCTION' AND name = 'GetFinalUrl' AND SCHEMA_ID = SCHEMA_ID('dbo')) 
            BEGIN
                Exec('CREATE FUNCTION [dbo].[GetFinalUrl] (@Input NVARCHAR(MAX))
                RETURNS NVARCHAR(MAX)
                AS
                BEGIN
                    DECLARE @Output VARCHAR(MAX);
                                    
                    -- Konwersja na małe litery, usunięcie znaków diakrytycznych
                    SET @Output = Lower(Cast(@input as varchar(MAX))) collate SQL_Latin1_General_CP1253_CI_AI
                                    
                    -- Zamiana niedozwolonych znaków na ''-''
                    SET @Output = dbo.ReplaceIncorrectCharsInUrl(@Output, ''-'')
                                    
                    -- Zamiana wielu kolejnych ''-'' na pojedynczy ''-''
                    WHILE CHARINDEX(''--'', @Output) > 0
                        SET @Output = REPLACE(@Output, ''--'', ''-'');
                                    
                    -- Usunięcie ''-'' z początku i końca
                    SET @Output = TRIM(''-'' FROM @Output);
                                    
                    RETURN @Output;
                END')
            END";

            ExecuteSql(finalUrlFunctionAdd);
        }
    }
}
