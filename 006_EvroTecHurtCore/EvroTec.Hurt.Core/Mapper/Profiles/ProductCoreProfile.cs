/*
 * Configures AutoMapper to turn the entity type Produkt into ProductDto, pairing each DTO member
 * with one source property and marking the rest as ignored. The whole setup runs in the profile's
 * constructor, and AutoMapper reads it once when the profile is added to a mapper configuration.
 * Only this one direction is defined. The chain has no ReverseMap, so mapping a ProductDto back to
 * Produkt needs a map defined somewhere else. The profile holds no state, and nothing in it
 * depends on the order of calls at run time.
 */
using System;
using AutoMapper;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Mapper.Profiles;

/// <summary>
/// Any code that refers to this profile type by name gets a compiler warning with this message. The
/// message is a constant interpolated string built from nameof, so renaming either type updates the
/// text.
/// </summary>
[Obsolete($"type of {nameof(Produkt)} is obsolete, use {nameof(ProductDto)} in the future")]
public class ProductCoreProfile: Profile
{
    /// <summary>
    /// AutoMapper creates this instance itself when the profile is registered or found by assembly
    /// scanning, and it reads the rules recorded by CreateMap at that point. Changes made here take
    /// effect only when the mapper configuration is built again.
    /// </summary>
    public ProductCoreProfile()
    {
        // Each ForMember takes the destination member first and then a configuration callback.
        // Inside the callback, the lambda given to MapFrom runs against the source Produkt. Any
        // DTO member not listed here is still matched to a source member with the same name by
        // AutoMapper's naming convention.
        CreateMap<Produkt, ProductDto>()
            .ForMember(x => x.Id, op =>
            {
                // This source and destination share the name Id, so the convention alone would
                // give the same result. Listing the pair explicitly has the same effect and does
                // not change behaviour.
                op.MapFrom(x => x.Id);
            })
            .ForMember(x => x.Name, op =>
            {
                // From here on, most pairs link an English DTO name to a source property with a
                // different name. Convention cannot match those names, so each one needs an
                // explicit MapFrom. Removing one would leave that member unmapped unless its names
                // happened to match.
                op.MapFrom(x => x.Nazwa);
            })
            .ForMember(x => x.Ean, op =>
            {
                op.MapFrom(x => x.Kod);
            })
            .ForMember(x => x.Visible, op =>
            {
                op.MapFrom(x => x.Widoczny);
            })
            .ForMember(x => x.MinimalState, op =>
            {
                op.MapFrom(x => x.StanMin);
            })
            .ForMember( x => x.Symbol, op =>
            {
                op.MapFrom(x => x.KodKreskowy);
            })
            .ForMember(x => x.Vat, op =>
            {
                op.MapFrom(x => x.Vat);
            })
            .ForMember(x => x.PKWiU, op =>
            {
                op.MapFrom(x => x.PKWiU);
            })
            .ForMember(x => x.Description, op =>
            {
                op.MapFrom(x => x.Opis);
            })
            .ForMember(x => x.ShortDescription, op =>
            {
                op.MapFrom(x => x.OpisKrotki);
            })
            .ForMember(x => x.Description2, op =>
            {
                op.MapFrom(x => x.Opis2);
            })
            .ForMember(x => x.ShortDescription2, op =>
            {
                op.MapFrom(x => x.OpisKrotki2);
            })
            .ForMember(x => x.Description3, op =>
            {
                op.MapFrom(x => x.Opis3);
            })
            .ForMember(x => x.ShortDescription3, op =>
            {
                op.MapFrom(x => x.OpisKrotki3);
            })
            .ForMember(x => x.Description4, op =>
            {
                op.MapFrom(x => x.Opis4);
            })
            .ForMember(x => x.ShortDescription4, op =>
            {
                op.MapFrom(x => x.OpisKrotki4);
            })
            .ForMember(x => x.Description5, op =>
            {
                op.MapFrom(x => x.Opis5);
            })
            .ForMember(x => x.ShortDescription5, op =>
            {
                op.MapFrom(x => x.OpisKrotki5);
            })
            .ForMember(x => x.ImageId, op =>
            {
                // Ignore stops AutoMapper from writing ImageId at all. On a newly created DTO it
                // keeps its default value. When mapping into an existing instance with Map(source,
                // destination), it keeps whatever value it already had. Ignoring it also keeps
                // configuration validation from reporting the member as unmapped.
                op.Ignore();
            })
            .ForMember(x => x.TextField1, op =>
            {
                // The numbered text and number fields are mapped by index, 1 to 1 through 5 to 5.
                // Each pair is independent, so changing one of them affects no other member.
                op.MapFrom(x => x.PoleTekst1);
            })
            .ForMember(x => x.TextField2, op =>
            {
                op.MapFrom(x => x.PoleTekst2);
            })
            .ForMember(x => x.TextField3, op =>
            {
                op.MapFrom(x => x.PoleTekst3);
            })
            .ForMember(x => x.TextField4, op =>
            {
                op.MapFrom(x => x.PoleTekst4);
            })
            .ForMember(x => x.TextField5, op =>
            {
                op.MapFrom(x => x.PoleTekst5);
            })
            .ForMember(x => x.NumberField1, op =>
            {
                op.MapFrom(x => x.PoleLiczba1);
            })
            .ForMember(x => x.NumberField2, op =>
            {
                op.MapFrom(x => x.PoleLiczba2);
            })
            .ForMember(x => x.NumberField3, op =>
            {
                op.MapFrom(x => x.PoleLiczba3);
            })
            .ForMember(x => x.NumberField4, op =>
            {
                op.MapFrom(x => x.PoleLiczba4);
            })
            .ForMember(x => x.NumberField5, op =>
            {
                op.MapFrom(x => x.PoleLiczba5);
            })
            .ForMember(x => x.Family, op =>
            {
                op.MapFrom(x => x.Rodzina);
            })
            .ForMember(x => x.Parent, op =>
            {
                op.MapFrom(x => x.Ojciec);
            })
            .ForMember(x => x.WWW, op =>
            {
                op.MapFrom(x => x.Www);
            })
            .ForMember(x => x.Weight, op =>
            {
                op.MapFrom(x => x.Waga);
            })
            .ForMember(x => x.NumberColumn1, op =>
            {
                op.MapFrom(x => x.KolumnaLiczba1);
            })
            .ForMember(x => x.NumberColumn2, op =>
            {
                op.MapFrom(x => x.KolumnaLiczba2);
            })
            .ForMember(x => x.NumberColumn3, op =>
            {
                op.MapFrom(x => x.KolumnaLiczba3);
            })
            .ForMember(x => x.NumberColumn4, op =>
            {
                op.MapFrom(x => x.KolumnaLiczba4);
            })
            .ForMember(x => x.NumberColumn5, op =>
            {
                op.MapFrom(x => x.KolumnaLiczba5);
            })
            .ForMember(x => x.TextColumn1, op =>
            {
                op.MapFrom(x => x.KolumnaTekst1);
            })
            .ForMember(x => x.TextColumn2, op =>
            {
                op.MapFrom(x => x.KolumnaTekst2);
            })
            .ForMember(x => x.TextColumn3, op =>
            {
                op.MapFrom(x => x.KolumnaTekst3);
            })
            .ForMember(x => x.TextColumn4, op =>
            {
                op.MapFrom(x => x.KolumnaTekst4);
            })
            .ForMember(x => x.TextColumn5, op =>
            {
                op.MapFrom(x => x.KolumnaTekst5);
            })
            .ForMember(x => x.MinimalAmount, op =>
            {
                // MapFrom lambdas are expressions, not compiled delegates. If the source and
                // destination property types differ, AutoMapper looks for a conversion between
                // them when it maps, instead of requiring the types to match here.
                op.MapFrom(x => x.IloscMinimalna);
            })
            .ForMember(x => x.RepresentativeId, op =>
            {
                op.MapFrom(x=> x.PrzedstawicielId);
            })
            .ForMember(x => x.PopupText, op =>
            {
                op.MapFrom(x => x.PopupTekst);
            })
            .ForMember(x => x.PopupMessage, op =>
            {
                op.MapFrom(x => x.PopupKomunikat);
            })
            .ForMember(x => x.Delivery, op =>
            {
                op.MapFrom(x => x.Dostawa);
            })
            .ForMember(x => x.OzRequired, op =>
            {
                op.MapFrom(x => x.WymaganeOz);
            })
            .ForMember(x => x.Type, op =>
            {
                op.MapFrom(x => x.Typ);
            })
            .ForMember(x => x.CreationDate, op =>
            {
                op.MapFrom(x => x.DataDodania);
            })
            .ForMember(x => x.HiddenStatus, op =>
            {
                op.MapFrom(x => x.StatusUkryty);
            })
            .ForMember(x => x.CustomizationParameters, op =>
            {
                // CustomizationParameters is left unmapped. After Map returns it holds the DTO
                // default, or the existing value when mapping into an existing instance, until
                // other code sets it.
                op.Ignore();
            })
            .ForMember(x => x.VatReverseCharge, op =>
            {
                op.MapFrom(x => x.Vat);
            })
            .ForMember(x => x.Volume, op =>
            {
                op.MapFrom(x => x.Objetosc);
            })
            .ForMember(x => x.ManagerId, op =>
            {
                op.MapFrom(x => x.MenagerId);
            })
            .ForMember(x => x.Visibility, op =>
            {
                op.MapFrom(x => x.Widocznosc);
            })
            .ForMember(x => x.NonDiscountable, op =>
            {
                op.MapFrom(x => x.NiePodlegaRabatowaniu);
            })
            .ForMember(x => x.MetaDescription, op =>
            {
                op.MapFrom(x => x.MetaOpis);
            })
            .ForMember(x => x.MetaKeyWords, op =>
            {
                op.MapFrom(x => x.MetaSlowaKluczowe);
            })
            .ForMember(x => x.PackagePalletQuantityPerLayer, op =>
            {
                // The package members follow a pattern: Op prefixed source properties feed the
                // Package prefixed DTO members. The unit, bulk and pallet groups each have their
                // own depth, width and height mappings, which have to be kept in step separately.
                op.MapFrom(x => x.OpPaletaIloscNaWarstwie);
            })
            .ForMember(x => x.PackagePalletQuantityPerPackaging, op =>
            {
                op.MapFrom(x => x.OpPaletaIloscWOpakowaniu);
            })
            .ForMember(x => x.PackageUnitDepth, op =>
            {
                op.MapFrom(x => x.OpJednostkoweGlebokosc);
            })
            .ForMember(x => x.PackageUnitHeight, op =>
            {
                op.MapFrom(x => x.OpJednostkoweWysokosc);
            })
            .ForMember(x => x.PackageBulkDepth, op =>
            {
                op.MapFrom(x => x.OpZbiorczeGlebokosc);
            })
            .ForMember(x => x.PackageBulkWidth, op =>
            {
                op.MapFrom(x => x.OpZbiorczeSzerokosc);
            })
            .ForMember(x => x.PackageBulkHeight, op =>
            {
                op.MapFrom(x => x.OpZbiorczeWysokosc);
            })
            .ForMember(x => x.PriceInPoints, op =>
            {
                op.MapFrom(x => x.CenaWPunktach);
            })
            .ForMember(x => x.PackageUnitWidth, op =>
            {
                op.MapFrom(x => x.OpJednostkoweSzerokosc);
            })
            .ForMember(x => x.PackageUnitVolume, op =>
            {
                // PackageUnitVolume and PackageUnitWeight are ignored, while the bulk and pallet
                // groups map their volume and weight. After mapping, these two unit values
                // therefore stay at their default or existing values.
                op.Ignore();
            })
            .ForMember(x => x.PackageUnitWeight, op =>
            {
                op.Ignore();
            })
            .ForMember(x => x.PackageBulkVolume, op =>
            {
                op.MapFrom(x => x.OpZbiorczeObjetosc);
            })
            .ForMember(x => x.PackageBulkWeight, op =>
            {
                op.MapFrom(x => x.OpZbiorczeWaga);
            })
            .ForMember(x => x.PackagePalletDepth, op =>
            {
                op.MapFrom(x => x.OpPaletaGlebokosc);
            })
            .ForMember(x => x.PackagePalletWidth, op =>
            {
                op.MapFrom(x => x.OpPaletaSzerokosc);
            })
            .ForMember(x => x.PackagePalletHeight, op =>
            {
                op.MapFrom(x => x.OpPaletaWysokosc);
            })
            .ForMember(x => x.PackagePalletVolume, op =>
            {
                op.MapFrom(x => x.Objetosc);
            })
            .ForMember(x => x.PackagePalletWeight, op =>
            {
                op.MapFrom(x => x.OpPaletaWaga);
            })
            .ForMember(x => x.PackageBulkQuantityPerPackaging, op =>
            {
                op.MapFrom(x => x.OpZbiorczeIloscWOpakowaniu);
            })
            .ForMember(x => x.RequiredLicense, op =>
            {
                op.MapFrom(x => x.WymaganaKoncesja);
            })
            .ForMember(x => x.Abstract, op =>
            {
                op.MapFrom(x => x.Abstrakcyjny);
            })
            .ForMember(x => x.DataForVirtualProducts, op =>
            {
                op.MapFrom(x => x.DaneDlaProduktowWirtualnych);
            })
            .ForMember(x => x.BatchSelection, op =>
            {
                op.MapFrom(x => x.WyborZPartii);
            })
            .ForMember(x => x.CyclicalDelivery, op =>
            {
                op.MapFrom(x => x.DostawaCykliczna);
            })
            .ForMember(x => x.Update, op =>
            {
                op.MapFrom(x => x.Aktualizacja);
            })
            .ForMember(x => x.Image, op =>
            {
                // Image and the three members below it are all skipped by this map. Any data they
                // carry has to be set separately after Map returns, by code outside this profile.
                op.Ignore();
            })
            .ForMember(x => x.ProductFiles, op =>
            {
                op.Ignore();
            })
            .ForMember(x => x.ProductUnits, op =>
            {
                op.Ignore();
            })
            .ForMember(x => x.ProductProductFeaturesDto, op =>
            {
                // The semicolon ends the only CreateMap call in this profile. If a new member is
                // added to ProductDto and neither a ForMember nor a same-named source property
                // covers it, AssertConfigurationIsValid on the mapper configuration reports it as
                // unmapped.
                op.Ignore();
            });
    }
}
