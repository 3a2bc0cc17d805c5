/*
 * Declares how VisibilityDto rules attach to objects implementing
 * IObiektWidocznyDlaOkreslonychKlientow and are checked against a client and site. Members
 * complete objects with their visibility, optionally from a caller-supplied dictionary keyed by
 * long. They test site and client categories, update or delete stored visibilities, and manage
 * client category visibility. Constrained generic members sit beside unconstrained ones, so the
 * latter accept any T.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Interfaces;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IVisibilityProvider
{
    //New methods
    void CompleteVisibilities<T>(List<T> objectsToComplete) where T : class, IObiektWidocznyDlaOkreslonychKlientow;
    /// <summary>
    /// visibilityCollection defaults to null. Callers may instead hand in VisibilityDto values
    /// keyed by long.
    /// </summary>
    void CompleteVisibility<T>(T objectToComplete, Dictionary<long, VisibilityDto> visibilityCollection = null) where T : class, IObiektWidocznyDlaOkreslonychKlientow;

    /// <summary>
    /// Returns T, the same type passed in. actualSiteId may be null.
    /// </summary>
    T CompleteVisibilityAndCheckAvailability<T>(T objectToCheck, IKlient actualClient, int? actualSiteId, Dictionary<long, VisibilityDto> visibilityCollection = null)
        where T : class, IObiektWidocznyDlaOkreslonychKlientow;

    /// <summary>
    /// Here visibilityCollection has no default and must be passed, although it may still be null
    /// at runtime.
    /// </summary>
    VisibilityDto GetVisibility<T>(T objectToComplete, Dictionary<long, VisibilityDto> visibilityCollection)
        where T : class, IObiektWidocznyDlaOkreslonychKlientow;

    /// <summary>
    /// Site and client-category checks are split into two members, each taking one VisibilityDto.
    /// </summary>
    bool CheckSite(int? actualSiteId, VisibilityDto visibility);

    bool CheckClientAndVisibilityCategories(IKlient actualClient, VisibilityDto widocznosc);


    //Old methods needed for AdminBeta
    void CompleteVisibilitiesTemporaryMethod<T>(List<T> data);

    /// <summary>
    /// Takes any IList&lt;T&gt; and returns a List&lt;T&gt;, with a nullable site id.
    /// </summary>
    List<T> CheckAvailabilityTemporaryMethod<T>(IList<T> objectsToCheck, IKlient currentClient, int? currentSiteId);

    void UpdateVisibilitiesTemporaryMethod<T>(IList<T> data);

    void UpdateVisibilitiesFromObjects<T>(IList<T> obiectsWithVisibility) where T : class, IObiektWidocznyDlaOkreslonychKlientow;
    void UpdateVisibility<T>(T newObject, T updatedObject) where T : class, IObiektWidocznyDlaOkreslonychKlientow;

    /// <summary>
    /// repo is optional and defaults to null. The overload below takes the deleted object instead
    /// of a nullable visibility id.
    /// </summary>
    void DeleteVisibility<T>(long? visibilityId, IRepoWrapper repo = null);

    void DeleteVisibility<T>(T deletedObject, IRepoWrapper repo = null) where T : class, IObiektWidocznyDlaOkreslonychKlientow;

    IList<IKlient> GetClientForVisibility(IKlient currentClient, IList<Klient> clients, VisibilityDto visibility);


    VisibilityDto GetSingle(long id);

    bool CheckIfVisibilityIsCorrectlyFilled(VisibilityDto visibility);
    /// <summary>
    /// clientCategories defaults to null, so the argument may be left out.
    /// </summary>
    ClientCategoriesVisibilityDto[] GetClientCategoryVisibilities(HashSet<long> clientCategories = null);
    ClientCategoriesVisibilityDto[] GetClientCategoryVisibilitiesInRange(long categoryIdLessThan, long categoryIdGreaterThan);
    void UpdateClientCategoryVisibilities(ClientCategoriesVisibilityDto[] clientCategoriesVisibilityDto);

    Dictionary<string, string> GetClientCategoriesInVisibilityDictionary(List<string> keyFilter, string valueFilter);

    /// <summary>
    /// siteId is a required int here, while the next member takes a nullable one.
    /// </summary>
    IEnumerable<T> GetObjectsVisibleForCurrentClient<T>(T[] objectsToCheck, IKlient requestingClient, int siteId) where T : class, IObiektWidocznyDlaOkreslonychKlientow;
    long[] GetAvailableVisibilityIds<T>(IKlient requestingClient, int? siteId) where T : class, IObiektWidocznyDlaOkreslonychKlientow;
    /// <summary>
    /// Has no constraint on T and takes neither client nor site.
    /// </summary>
    long[] GetAllVisibilityIds<T>();
}
