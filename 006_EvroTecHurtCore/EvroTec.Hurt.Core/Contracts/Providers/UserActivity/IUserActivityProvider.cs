/*
 * Declares reads of stored user activity: quantity-change events per filled form field, and a
 * client's recent searches, viewed products and logins.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.UserActivity
{
    using System.Collections.Generic;
    using Model.Contracts.DTOs.UserActivity;

    public interface IUserActivityProvider
    {
        Dictionary<long, UserActivityDto[]> GetChangeFormProductQuantityUserEvents(long[] filledFormTemplateFieldIds);
        /// <summary>
        /// This method and the two after it each take a client id and an int howManyToTake.
        /// </summary>
        string[] GetRecentlySearchedProductPhrases(long clientId, int howManyToTake);
        long[] GetRecentlyViewedProductsIds(long clientId, int howManyToTake);
        UserActivityDto[] GetUserLogins(long clientId, int howManyToTake);
    }
}
