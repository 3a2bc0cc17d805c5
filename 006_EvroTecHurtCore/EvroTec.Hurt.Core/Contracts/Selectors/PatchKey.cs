namespace  EvroTec.Hurt.Core.Contracts.Selectors
{
  //nazwy powinny być w formie takiej, jak się je podaje w żądaniu patch
   public static class PatchKey
   {
      /// <summary>
      /// Member names are the keys themselves, so renaming one changes what a patch request must
      /// send.
      /// </summary>
      public enum Basket
      {
         //nazwy powinny być w formie takiej, jak się je podaje w żądaniu patch
         AddressId, 
         DeliveryId, 
         IsOffer, 
         PaymentId, 
         Comment, 
         OfferName, 
         OfferActiveTo, 
         OfferComment, 
         OfferBidder, 
         OfferRecipient, 
         OfferPriceLevel, 
         OfferMarkupDiscount, 
         ParametersJSON
      }

      /// <summary>
      /// The same naming rule applies to the BasketItem and Client keys.
      /// </summary>
      public enum BasketItem
      {
         ForcedStaffPrice,
         OfferMarkup, 
         OfferClientPrice
      }

      public enum Client
      {
         DefaultAddressId, 
         Description, 
         PhotoId
      }
   }
}
