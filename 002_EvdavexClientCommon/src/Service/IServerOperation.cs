/*
 * One server call: it performs itself on a wrapped service client and builds item and collection
 * cache keys from a server hash.
 */
using System.ServiceModel;

using ServiceClient = SydaRel;

namespace Evdavex.Client.Common.Service
{
  public interface IServerOperation
  {
    /// <summary>
    /// Because this is a params array, passing no extra arguments gives an empty array, while a
    /// lone null argument passes a null array.
    /// </summary>
    object PerformOperation(Evdavex.Client.Common.Service.IWrappedServiceClient serviceClient, params object[] parameters);

    string GetCacheKey(string serverHash, params object[] parameters);

    string GetCollectionCacheKey(string serverHash, params object[] parameters);

    object SearchCollectionCache(object collectionCache, params object[] parameters);
  }
}
