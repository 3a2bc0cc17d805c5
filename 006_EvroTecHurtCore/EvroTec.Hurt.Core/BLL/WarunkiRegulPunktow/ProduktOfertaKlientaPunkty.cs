/*
 * A points-rule condition on one document line that checks whether the line's product is in the
 * requesting client's offer. It then returns that result, or its negation, depending on Relacja.
 * The offer provider comes in through the constructor and is called on each check. Only the keys
 * of its product-id-to-offer-id map are searched.
 */
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Punkty;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow
{
    [FriendlyName("Produkt z oferty klienta", FriendlyOpis = "Czy określony produkt pozycji dokumentu jest/nie jest z oferty klienta")]
    public class ProduktOfertaKlientaPunkty : WarunekRegulyPunktowej, IWarunekRegulyPozycjiDokumentu
    {
        private readonly IClientDocumentProvider _offerProvider;

        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Czy produkt jest/ nie jest w ofercie klienta")]
        [WidoczneListaAdmin(false, false, true, false, true)]
        [SlownikZEnuma(typeof(RelacjaJestNieJest))]
        public RelacjaJestNieJest Relacja { get; set; }

        public ProduktOfertaKlientaPunkty(IClientDocumentProvider offerProvider)
        {
            this._offerProvider = offerProvider;
        }

        public bool SpelniaWarunek(Model.Contracts.DTOs.Document.DocumentProductDto pozycja, Model.Contracts.DTOs.Document.DocumentDto dokument, IKlient zadajacy)
        {
            bool czyProduktjestWOfercie = false;
            // A line with no product id, or with id 0, counts as not in the offer, so it fails
            // under JEST and passes under NIE_JEST.
            if (pozycja.ProductId.HasValue && pozycja.ProductId.Value != 0)
            {
                // The provider is called for every line evaluated. The offer ids stored as
                // dictionary values are ignored.
                czyProduktjestWOfercie = _offerProvider.GetClientOffersProductIdVsOfferId(zadajacy.GetClientLightDto()).Keys.Contains(pozycja.ProductId.Value);
            }

            if (Relacja == RelacjaJestNieJest.JEST)
            {
                return czyProduktjestWOfercie;
            }
            else
            {
                return !czyProduktjestWOfercie;
            }
        }
    }
}
