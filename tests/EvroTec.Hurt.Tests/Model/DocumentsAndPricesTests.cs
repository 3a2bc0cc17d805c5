/*
 * Checks model helpers for documents, discounts, client roles, document parameters, status ids,
 * unit rounding and file paths. Each test builds DTOs in place and asserts the helper's result.
 * The expected numbers spell out the arithmetic each helper must keep: VAT rates are grouped and
 * summed, discounts are applied per kind, role checks follow a hierarchy, and status ids are
 * derived from symbols.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Document;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers;
using Xunit;

namespace EvroTec.Hurt.Tests.Model
{
    public class DocumentsAndPricesTests
    {
        [Fact]
        public void DocumentVatRates_GroupsItemsPerRateInCurrency()
        {
            var dane = new DocumentExportFormatData
            {
                Document = new DocumentDto
                {
                    Currency = new CurrencyDto { NameB2B = "PLN" },
                    DocumentItems = new List<DocumentProductDto>
                    {
                        new DocumentProductDto { Vat = 23, NetValue = 100, GrossValue = 123, VatValue = 23 },
                        new DocumentProductDto { Vat = 8, NetValue = 10, GrossValue = 10.8m, VatValue = 0.8m },
                        new DocumentProductDto { Vat = 23, NetValue = 50, GrossValue = 61.5m, VatValue = 11.5m },
                    }
                }
            };

            // The result is read by position, so the rates must come back in ascending order, 8
            // before 23.
            var stawki = dane.DocumentVatRates();

            Assert.Equal(new[] { 8m, 23m }, new[] { stawki[0].Stawka, stawki[1].Stawka });
            // The two 23% items are summed: net 100 + 50 = 150, gross 123 + 61.5 = 184.5, VAT 23 +
            // 11.5 = 34.5.
            Assert.Equal(150m, stawki[1].WartoscNetto.Wartosc);
            Assert.Equal(184.5m, stawki[1].WartoscBrutto.Wartosc);
            Assert.Equal(34.5m, stawki[1].WartoscVAT.Wartosc);
            // Each amount takes its currency from the document's Currency.NameB2B.
            Assert.Equal("PLN", stawki[1].WartoscBrutto.Waluta);
        }

        /// <summary>
        /// Every row starts from a price of 100. Wartosc subtracts 15 to give 85, WartoscKoncowa
        /// sets the final price to 40, and Procentowy takes 10% off to give 90. A value discount of
        /// 150 stops at 0 instead of going negative, and Standardowy yields 0.
        /// </summary>
        [Theory]
        [InlineData(RabatSposob.Wartosc, 15, 85)]
        [InlineData(RabatSposob.WartoscKoncowa, 40, 40)]
        [InlineData(RabatSposob.Procentowy, 10, 90)]
        [InlineData(RabatSposob.Wartosc, 150, 0)]
        [InlineData(RabatSposob.Standardowy, 10, 0)]
        public void WyliczCenePoRabacie_PerDiscountKind(RabatSposob sposob, decimal rabat, decimal oczekiwana)
        {
            Assert.Equal(oczekiwana, DiscountHelper.WyliczCenePoRabacie(100, rabat, sposob));
        }

        [Fact]
        public void HasRoles_FollowsRoleHierarchy()
        {
            var administrator = new ClientLightDto { Role = RoleType.Administrator };
            // A role grants every role below it in the hierarchy, and when several roles are
            // passed, one match is enough.
            Assert.True(administrator.HasRoles(RoleType.Pracownik));
            Assert.True(administrator.HasRoles(RoleType.Klient, RoleType.SuperAdministrator));
            Assert.False(administrator.HasRoles(RoleType.SuperAdministrator));
            // An empty role list is never satisfied.
            Assert.False(administrator.HasRoles());
            Assert.True(new ClientLightDto { Role = RoleType.SuperAdministrator }.HasRoles(RoleType.Klient));
            Assert.False(new ClientLightDto { Role = RoleType.Klient }.HasRoles(RoleType.Pracownik));
        }

        [Fact]
        public void PobierzPoziomDostepu_LoggedInWhenClientHasId()
        {
            // Any client with an Id counts as logged in; a default DTO does not.
            Assert.Equal(AccesLevel.Zalogowani, new ClientLightDto { Id = 5 }.PobierzPoziomDostepu());
            Assert.Equal(AccesLevel.Niezalogowani, new ClientLightDto().PobierzPoziomDostepu());
        }

        [Fact]
        public void IsDocumentParameterInvalid_NeedsDateAndStatusOrValue()
        {
            Assert.True(DocumentHelper.IsDocumentParameterInvalid(null));
            // A DataWyslania of DateTime.MinValue makes the parameter invalid even when the other
            // values are set.
            Assert.True(DocumentHelper.IsDocumentParameterInvalid(new DocumentParameterApi(1, "x", 2) { DataWyslania = DateTime.MinValue }));
            // The parameter is invalid when the text argument is empty and the nullable value is
            // null; either one alone is enough, as the next two lines show.
            Assert.True(DocumentHelper.IsDocumentParameterInvalid(new DocumentParameterApi(1, "", null)));
            Assert.False(DocumentHelper.IsDocumentParameterInvalid(new DocumentParameterApi(1, "", 2)));
            Assert.False(DocumentHelper.IsDocumentParameterInvalid(new DocumentParameterApi(1, "x", null)));
        }

        [Fact]
        public void DocumentStatusId_IsStableAndNegativeForManualStatuses()
        {
            var status = new DocumentStatusDto { Symbol = "ZAM" };
            long id = status.GenerateId(false);
            Assert.True(id > 0);
            // The id depends only on the symbol, whether it is read from the DTO or passed in.
            Assert.Equal(id, status.GenerateId("ZAM", false));
            // Manual statuses get the negated id, and IsManuallyAdded recognises them by that
            // sign.
            Assert.Equal(-id, status.GenerateId(true));
            Assert.NotEqual(id, status.GenerateId("FV", false));
            Assert.True(new DocumentStatusDto { Id = status.GenerateId(true) }.IsManuallyAdded());
        }

        [Fact]
        public void UnitRounding_And_FileRelativePath()
        {
            // The expected values equal the product of the two arguments, rounded: 1.23456 × 2 =
            // 2.46912 gives 2.47 for a default UnitDto, and 1.4 × 2 = 2.8 gives 3 with
            // Zaokraglenie 0.
            Assert.Equal(2.47m, new UnitDto().Zaokraglij(1.23456m, 2));
            Assert.Equal(3m, new UnitDto { Zaokraglenie = 0 }.Zaokraglij(1.4m, 2));
            var plik = new FileDto { Path = "files\\img/", FileName = "a.png" };
            // Backslashes become forward slashes and the trailing slash of Path is not doubled. A
            // leading slash is added unless false is passed.
            Assert.Equal("/files/img/a.png", plik.GetRelativePath());
            Assert.Equal("files/img/a.png", plik.GetRelativePath(false));
            Assert.Equal("a.png", plik.Clone().FileName);
        }
    }
}
