/*
 * Deletes every report flagged IsSystem and then builds twelve new ReportDto objects and passes
 * each one to the same report provider's AddReport, in the order they were created. Every new
 * report is Active, IsSystem and capped at 10000 rows. Its SQL text carries {{...}} tokens such as
 * {{StartDate}} and {{EndDate}}, which this script leaves in the text unchanged. Deletion runs
 * before any addition, so the IsSystem filter cannot catch the reports this script adds.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Report;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s51_001 : ISkryptAktualizujacy
    {
        /// <summary>
        /// All work goes through the IReportProvider taken from the dependency resolver; the
        /// dbContext argument is not read here.
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            var reportProvider = Model.Dependency.Resolver.Resolve<Contracts.Providers.IReportProvider>();
            // The filter keeps every report with IsSystem set, whatever it reports on, so all
            // existing system reports are removed, not only product ones.
            var reportsOfTypeProduct = reportProvider.GetAllReports(null, false).Where(x => x.IsSystem).ToList();
            if(reportsOfTypeProduct.Any() == true)
            {
                // Each report is deleted by Id, one call per report; an empty list means nothing
                // is deleted.
                foreach(var reportPerProduct in reportsOfTypeProduct)
                {
                    reportProvider.DeleteReport(reportPerProduct.Id);
                }
            }
            // Collects the new reports so they can be added in one loop at the end, in the order
            // they are appended below.
            var reportList = new List<ReportDto>();
            var reportResponse = new ReportDto()
            {
                Active = true,
                IsSystem = true,
                MaxRowsCount = 10000,
                Name = "Report with products from form",
            };
            // Delegates to the GetProductsFromComplaints database function, passing the FormId,
            // StartDate and EndDate tokens as its three arguments.
            reportResponse.SqlQuery = "select * from GetProductsFromComplaints({{FormId}},{{StartDate}}, {{EndDate}})";
            reportList.Add(reportResponse);
            {
                var reportWithFormPartOne = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with nubmer of completed forms by the customers",
                };

                // Counts filled-in forms per author for a single form, limited to the authors
                // listed in {{ClientIds}}; grouping by client Id, Symbol and Email gives one row
                // per client.
                reportWithFormPartOne.SqlQuery = "select k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, ComplaintsQuantity = count(*) from Formularz f join FormularzWypelniony fw  on f.Id = fw.FormularzId join Klient k on k.Id = fw.AutorId where f.Id = {{FormId}} and fw.AutorId in ({{ClientIds}}) group by k.Id , k.Symbol, k.Email";
                reportList.Add(reportWithFormPartOne);
            }

            {
                var mostFrequentlyOrderedProduct = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with the most frequently ordered products in B2B with info about number of customers that purchased them",
                };
                // The inner query keeps one distinct row per product and client, each carrying
                // NumberOfOrders (order lines for the product) from a window count. The outer
                // count(*) per product then counts distinct clients. Example: a product in three
                // lines from client A and one line from client B gives two inner rows, so
                // NumberOfCustomers is 2 and NumberOfOrders is 4. Only lines typed
                // 'DodanyPrzezKlienta' in orders created in the date range and with StatusId other
                // than -95 or -98 are counted.
                mostFrequentlyOrderedProduct.SqlQuery = "select infoAboutproductsFromOrder.ProduktId, infoAboutproductsFromOrder.Kod as ProductCode, infoAboutproductsFromOrder.Name as ProductName,infoAboutproductsFromOrder.NumberOfOrders, NumberOfCustomersWhoPurchedTheProduct  = count(*) from (\r\n                select distinct zp.ProduktId, z.KlientId, p.Kod, p.Name, \r\n                NumberOfOrders = count(*) OVER (Partition by  ProduktId), \r\n                NumberOfOrderesByTheCustomer = count(*) OVER (Partition by  ProduktId, KlientId) from ZamowienieProdukt zp join Zamowienie z on zp.DokumentID = z.Id join Produkt p on p.Id = zp.ProduktId\r\n                where z.StatusId not in (-95, -98) and zp.TypPozycji like 'DodanyPrzezKlienta' and z.DataUtworzenia BETWEEN {{StartDate}} AND {{EndDate}})\r\n                infoAboutproductsFromOrder group by infoAboutproductsFromOrder.ProduktId,infoAboutproductsFromOrder.NumberOfOrders,infoAboutproductsFromOrder.Kod, infoAboutproductsFromOrder.Name order by infoAboutproductsFromOrder.NumberOfOrders desc";
                reportList.Add(mostFrequentlyOrderedProduct);
            }

            {
                // Each bare block gives its report variable its own scope, so the same name can be
                // declared again in the next block.
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with information about order poducts, number of order with product, quantity of the ordered product and average product quantity per oreder ",
                };
                // Quantities are converted with PrzelicznikIlosc and summed per product, and the
                // result is shown with the primary unit (Podstawowa = 1) name appended. Example:
                // lines of 2 with factor 12 and 6 with factor 1 give 30.0000. NumberOfOrders is 2,
                // so AvgProductPerOrder is 15.0000, each followed by a space and the unit name.
                // ORDER BY 4 sorts on NumberOfOrders.
                report.SqlQuery = "select productsFromOrderInfo.ProductId,p.Kod as ProductCode, p.Name as ProductName, NumberOfOrders,QuantityOfTheOrderedProduct = Concat(QuantityOfTheOrderedProduct, ' ', productsFromOrderInfo.primaryUnitName), AvgProductPerOrder = Concat(Cast(QuantityOfTheOrderedProduct/NumberOfOrders  as decimal (25, 4)), ' ',  productsFromOrderInfo.primaryUnitName)   from (\r\n\t            select distinct ProductId = zp.ProduktId, QuantityOfTheOrderedProduct = Cast(sum(zp.Ilosc*pj.PrzelicznikIlosc) over(Partition by zp.ProduktId) as decimal (25, 4)), primaryUnitName = primaryUnit.Name, \r\n\t\t            NumberOfOrders = sum(1) over(Partition by zp.ProduktId) \r\n\t            from ZamowienieProdukt zp join Zamowienie z on zp.DokumentID = z.Id join ProduktJednostka pj on pj.JednostkaId = zp.JednostkaMiary and zp.ProduktId = pj.ProduktId \r\n\t\t            join ProduktJednostka unit on unit.ProduktId = zp.ProduktId and unit.Podstawowa = 1 join Jednostka primaryUnit on unit.JednostkaId = primaryUnit.Id \r\n\t            where z.StatusId not in (-95, -98) and zp.TypPozycji like 'DodanyPrzezKlienta' and z.DataUtworzenia  BETWEEN {{StartDate}} AND {{EndDate}}\r\n            ) productsFromOrderInfo join Produkt p on p.Id = productsFromOrderInfo.ProductId order by 4 desc";
                reportList.Add(report);
            }

            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with information about Clients and their orders. ",
                };
                // One row per client, built by window totals per KlientId and DISTINCT, with the
                // order count, the summed WartoscNetto cast to int, and the order currency's
                // WalutaB2b. ORDER BY 4 sorts on NumberOfOrders, largest first.
                report.SqlQuery = "select distinct k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, NumberOfOrders = Count(*) OVER (Partition by KlientId), NetValueOfOrders = CAST(Sum(WartoscNetto) OVER (Partition by KlientId) as int), w.WalutaB2b from Zamowienie z join Waluta w on w.Id = z.WalutaId \r\n\t                join Klient k on k.Id = z.KlientId  \r\n\t                where z.StatusId not in (-95, -98) and z.DataUtworzenia BETWEEN {{StartDate}} AND {{EndDate}} order by 4 desc";
                reportList.Add(report);
            }

            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with information about client forms.",
                };
                // Counts each client's filled-in forms per status name, limited to the statuses
                // listed in {{FormStatusesId}} and to DataDodania within the date range.
                report.SqlQuery = "select distinct fw.AutorId as ClinetId, k.Symbol as ClientCode, k.Email as ClientEmail, f.Name as FormName, fs.Name, QuantityOfClientFormsWithStatus = count(*) OVER(Partition by AutorId,  fs.Name) \r\n\t                from Formularz f join FormularzWypelniony fw on f.Id = fw.FormularzId join StatusFormularza fs on fs.Id = fw.Status \r\n\t                join Klient k on k.Id = fw.AutorId \r\n\t                where fw.Status in ({{FormStatusesId}}) and fw.DataDodania BETWEEN {{StartDate}} AND {{EndDate}}";
                reportList.Add(report);
            }
            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with products viewed but never bought.",
                };
                // Product-card views (Wartosc cast to bigint as the product Id) with a non-empty
                // email are matched against all orders at any date. The left join with the null
                // check keeps only client and product pairs that have no order line. ORDER BY 5
                // sorts on the product code (Kod), the fifth column.
                report.SqlQuery = "SELECT distinct k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, productId, p.Kod, p.Name, Count(*) OVER (Partition by k.Email, productId) as NumberOfViews FROM (select EmailKlienta, Cast(Wartosc as bigint) as productId from DzialaniaUzytkownikow du join DzialaniaUzytkwonikowParametry dup on du.Id = dup.IdDzialania\r\n\t            where ZdarzenieGlowne = 'OtwarcieKartyProduktu' and EmailKlienta <>'' and du.Data BETWEEN {{StartDate}} AND {{EndDate}}) viewedProducts \r\n\t            left join Klient k on k.Email = viewedProducts.EmailKlienta Left join Produkt p on p.Id = productId\r\n\t            LEFT JOIN (SELECT distinct z.KlientId, zp.ProduktId from Zamowienie z join ZamowienieProdukt zp on zp.DokumentID = z.Id) purchasedProducts on purchasedProducts.ProduktId = productId and purchasedProducts.KlientId = k.Id\r\n\t            where purchasedProducts.ProduktId is null order by 5 desc ";
                reportList.Add(report);
            }

            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with searched phrases.",
                };
                // Counts how often each client searched each phrase within the date range; rows
                // are matched to clients by email, and the most repeated phrases come first.
                report.SqlQuery = "Select distinct k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, Wartosc as SearchPhrase, count(*) OVER (Partition by k.Email, Wartosc) as NumberOfSearching from DzialaniaUzytkownikow du join DzialaniaUzytkwonikowParametry dup on du.Id = dup.IdDzialania join Klient k on k.Email = du.EmailKlienta \r\n\t\t\twhere ZdarzenieGlowne = 'WyszukiwanieProduktu' and du.Data BETWEEN {{StartDate}} AND {{EndDate}} order by NumberOfSearching desc";
                reportList.Add(report);
            }
            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with clients who logged correct to the system but never placed any order",
                };
                // The inner join to successful logins, taken from every date, drops clients who
                // never logged in. The left join with the null check then keeps only those with no
                // order created in the date range. Each row shows the last login date and the
                // total number of successful logins.
                report.SqlQuery = "select k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, LoginDate.LastLoginDate, LoginDate.NumberOfCorrectLogin from Klient k left join (select distinct KlientId from Zamowienie where DataUtworzenia BETWEEN {{StartDate}} AND {{EndDate}} ) client on client.KlientId = k.Id \r\n\t                join (select distinct du.EmailKlienta, Max(du.Data) OVER(Partition by du.EmailKlienta) as LastLoginDate, count(*) OVER(Partition by du.EmailKlienta) as NumberOfCorrectLogin from DzialaniaUzytkownikow du join DzialaniaUzytkwonikowParametry dup on du.Id = dup.IdDzialania \r\n\t\t\t                where ZdarzenieGlowne = 'LogowanieDoSystemu_Udane') LoginDate on LoginDate.EmailKlienta = k.Email\r\n\t                Where client.KlientId is null";
                reportList.Add(report);
            }
            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with IP addresses which clients used to logged in",
                };
                // clientsIp holds one distinct row per client and IP, so the outer window count
                // gives the number of different IPs. STRING_AGG then joins those IPs with ', '.
                // Example: two logins from one IP and one from another give 2 and both addresses
                // in one row.
                report.SqlQuery = "select report.ClientId, report.ClientCode, report.ClientEmail, report.NumberOfIpAddressesUsed, STRING_AGG(IpKlienta, ', ') as IpAddresses from (select distinct clientsIp.ClientId, clientsIp.ClientEmail, clientsIp.ClientCode, count(*) OVER (Partition by clientsIp.ClientEmail) as NumberOfIpAddressesUsed, IpKlienta from (\r\n\t            select distinct k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, IpKlienta, count(*) OVER (Partition by EmailKlienta) as NumberOfIpAddressesUsed  from DzialaniaUzytkownikow du join DzialaniaUzytkownikowParametry dup on du.Id = dup.IdDzialania\r\n\t\t            join Klient k on k.Email = du.EmailKlienta\r\n\t\t\t\t            where ZdarzenieGlowne = 'LogowanieDoSystemu_Udane' and du.Data BETWEEN {{StartDate}} AND {{EndDate}}) clientsIp) report group by report.ClientId, report.ClientCode, report.ClientEmail, report.NumberOfIpAddressesUsed order by report.NumberOfIpAddressesUsed desc";
                reportList.Add(report);
            }
            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with information about downloaded documents",
                };
                // The action's 'Dokument id' parameter, cast to bigint, is joined to
                // HistoriaDokumentu. A second parameter row of the same action supplies its
                // 'Format'. The query takes no date tokens and lists downloads newest first.
                report.SqlQuery = "select hd.Id as DokumentId, hd.NazwaDokumentu as DokumentName, k.Id as ClientId, k.Symbol as ClientCode, k.Email as ClientEmail, du.Data, du.IpKlienta as IPAddress, dupFormat.Wartosc as Format from DzialaniaUzytkownikow du join DzialaniaUzytkwonikowParametry dup on du.Id = dup.IdDzialania\r\n\t\t                join DzialaniaUzytkwonikowParametry dupFormat on dupFormat.IdDzialania = dup.IdDzialania and dupFormat.NazwaParametru = 'Format' join HistoriaDokumentu hd on hd.Id =  Cast(dup.Wartosc as bigint)\r\n\t\t                join Klient k on k.Email = du.EmailKlienta\r\n\t\t\t\t                where ZdarzenieGlowne = 'PobieranieDokumentu' and dup.NazwaParametru = 'Dokument id' order by du.Data desc";
                reportList.Add(report);
            }

            {
                var report = new ReportDto()
                {
                    Active = true,
                    IsSystem = true,
                    MaxRowsCount = 10000,
                    Name = "Report with information about purchased porducts with net price statements",
                };
                // Runs the stored procedure dbo.GetProductsBoughtByClient with the ClientId,
                // StartDate and EndDate tokens as positional arguments.
                report.SqlQuery = "Exec dbo.GetProductsBoughtByClient {{ClientId}},  {{StartDate}}, {{EndDate}} ";
                reportList.Add(report);
            }

            // Adds the reports one at a time in list order, after all deletions above have
            // finished.
            foreach (var reportDto in reportList)
            {
                reportProvider.AddReport(reportDto);
            }


        }
    }
}
