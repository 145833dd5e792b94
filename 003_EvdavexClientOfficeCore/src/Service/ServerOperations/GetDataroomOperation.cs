/*
 * Loads one dataroom by id with all fields and four named extra properties. It can be answered
 * either from its own cache key or from a cached list of datarooms. The collection key matches the
 * key under which GetDataroomsOperation caches the full list.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System.Linq;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetDataroomOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.DataroomService.GetDataroom((int)parameters[0], DataroomFields.All, new[] { "LogoURL", "EncryptOutgoingEmail", "AllowTasks", "CheckOut" });
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "DR_" + parameters[0];
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "DRCollection";
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            // Returns the first dataroom whose ID equals parameters[0], or null when the cached
            // list has none. The cast throws if the cached object is not a DataroomCollection.
            return ((DataroomCollection)collectionCache).DataSource.FirstOrDefault(gq => gq.ID == (int)parameters[0]);
        }

        #endregion
    }
}
