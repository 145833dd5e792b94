/*
 * Lists the reports of a dataroom through ReportingService with the fixed bounds 0 and
 * Int32.MaxValue. It caches them per int id, for example "HDataroomReports_3"; the collection
 * members throw.
 */
namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    using System;
    using Evdavex.Client.Common.Service;
    using SydaRel;
    using SydaRel.EvdavexServices;

    public class GetReportsByDataroomOperation : IServerOperation
    {
        #region IServerOperation Members

        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.ReportingService.GetReportsByDataroom((int) parameters[0], 0, Int32.MaxValue);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // Here parameters[0] is cast to int, so a non-int value throws while the key is being
            // built.
            return serverHash + "DataroomReports_" + (int) parameters[0];
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
