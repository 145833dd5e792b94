/*
 * Wraps single service calls as IServerOperation objects: PerformOperation casts positional
 * parameters to the types the service method takes and forwards them through the matching service
 * on the client. Of the cache methods, GetUserOperation implements all three and GetUsersOperation
 * only GetCacheKey. InviteUsersWithEmailOperation returns a null key, and every other cache method
 * here throws NotImplementedException. Operations that do not pass a service result back return
 * true once the call returns, so their failures surface only as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evdavex.Client.Common.Service;
using SydaRel.EvdavexServices;
using Evdavex.Client.Common.Service.FileTransfer.Handlers;
using Evdavex.Globalization;
using Evdavex.Common;
using static Evdavex.Client.Office.Core.DesignTimeWrapper.DesignTime;
using Evdavex.Client.Tools.Wrappers;
using UserInteractionHelper = Evdavex.Client.Office.Core.Util.UserInteractionHelper;
using Evdavex.Client.Common.Service.Operations;
using Evdavex.Client.Common.Service.Operations.Enums;
using Evdavex.Client.Office.Core.Service.Operations;
using Evdavex.Client.Common.Service.FileTransfer;
using Evdavex.Client.Common.ServerOperations.Enums;

namespace Evdavex.Client.Office.Core.Service.ServerOperations
{
    #region Get operations

    /// <summary>
    /// Get user operation.
    /// </summary>
    public class GetUserOperation : IServerOperation
    {        
        /// <summary>
        /// Unboxing casts such as (int)parameters[0] need a boxed int exactly; a boxed long or a
        /// string throws InvalidCastException.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            // parameters: a) user id , b) task id
            return serviceClient.DataroomService.GetUser((int)parameters[0], (int)parameters[1]);
        }
        
        /// <summary>
        /// The hash is joined without a separator, e.g. hash "h" and user 7 give "hUser_7";
        /// parameters[1] is not used, so one user has one key whatever the second argument.
        /// </summary>
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "User_" + parameters[0];
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            // Keyed on the second parameter, in the same form GetUsersOperation.GetCacheKey builds
            // from its container id: GetUser(7, 42) and GetUsers(42) on hash "h" both map to
            // "hUserCollection_42", so a cached user list can serve a single-user lookup.
            return serverHash + "UserCollection_" + parameters[1];
        }
        
        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            // Casts the cached object to UserCollection, so another type throws; returns null when
            // no user has the requested ID.
            return ((UserCollection)collectionCache).DataSource.FirstOrDefault(gr => gr.ID == (int)parameters[0]);
        }
    }
	
    /// <summary>
    /// Get users operation.
    /// </summary>
    public class GetUsersOperation : IServerOperation
    {
        /// <summary>
        /// parameters[0] is the container id and also the suffix of the cache key below; the field
        /// selection and the last two numeric arguments are fixed here.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: containerId
            return serviceClient.DataroomService.GetUsers((int)parameters[0], 
                                                          UserFields.All, 
                                                          0, 
                                                          int.MaxValue);
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            return serverHash + "UserCollection_" + parameters[0];
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            // Only GetCacheKey is implemented for this operation; both collection methods throw
            // NotImplementedException.
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Has permission for user operation.
    /// </summary>
    public class HasPermissionsForUserOperation : IServerOperation
    {
        /// <summary>
        /// parameters[3] is unboxed to int?, so it may be null; the method returns the Value of the
        /// service result, not the result object itself.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: ItemID, requestedBits, allBits, extendedMask
            return serviceClient.DataroomService.HasPermissionsForUser((int)parameters[0],
                                                                      (PermissionBits)parameters[1],
                                                                      (bool)parameters[2],
                                                                      (int?)parameters[3]).Value;
        }
        
        /// <summary>
        /// All three cache methods throw, unlike GetUserOperation.
        /// </summary>
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }
    #endregion

    #region Set operations

    /// <summary>
    /// Invite users with email operation
    /// </summary>
    public class InviteUsersWithEmailOperation : IServerOperation
    {
        /// <summary>
        /// Parameters are cast in order to a room id, an email address array, two ints and an HTML
        /// body string; the service result is returned unchanged.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: roomID, emails, permission, task, htmlmailbody
            return serviceClient.DataroomAdminService.InviteUsersWithEmail((int)parameters[0],
                                                                           (string[])parameters[1], 
                                                                           (int)parameters[2],
                                                                           (int)parameters[3],
                                                                           (string)parameters[4]);
        }
        
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // Returns null rather than throwing, the only cache method in this file to do so.
            return null;
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }
    
    /// <summary>
    /// Move item operation.
    /// </summary>
    public class MoveItemOperation : IServerOperation
    {
        /// <summary>
        /// Passes null as the service's third argument; only the item and target container come
        /// from the caller.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: ItemId, TargetContainerId
            serviceClient.DataroomService.MoveItem( (int)parameters[0], 
                                                    (int)parameters[1] , 
                                                    null);
            // true only means MoveItem returned; a server failure must arrive as an exception to
            // be seen.
            return true;
        }
        
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Ping operation.
    /// </summary>
    public class PingOperation : IServerOperation
    {
        /// <summary>
        /// Takes no parameters, so an empty params array is enough; the ping result is returned as
        /// is.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            return serviceClient.PingService.Ping();
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Rename item operation.
    /// </summary>
    public class RenameItemOperation : IServerOperation
    {
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: ItemId, Name
            serviceClient.DataroomService.RenameItem((int)parameters[0], (string)parameters[1]);
            // Like the other set operations, this reports true once RenameItem returns without
            // throwing.
            return true;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Set data item descrioption operation.
    /// </summary>
    public class SetItemDescriptionOperation : IServerOperation
    {
        /// <summary>
        /// Wraps the description in a one-entry property list, so the request carries only that
        /// property.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: ItemId, Description
            List<PropertyAndValue> properties = new List<PropertyAndValue>();
            // The key is "strDescription"; the value is parameters[1] uncast, so any object
            // reaches the service as given.
            properties.Add(new PropertyAndValue(){Key = "strDescription", Value = parameters[1]});
            // The item id comes from parameters[0], and null is passed as the third argument.
            serviceClient.DataroomService.SetItemProperties((int)parameters[0], properties.ToArray(), null);
            return true;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Set permissions for user operation.
    /// </summary>
    public class SetPermissionsForUserOperation : IServerOperation
    {
        /// <summary>
        /// parameters[1] unboxes to int?, so null is accepted there, while the others must be a
        /// boxed int, PermissionBits and bool.
        /// </summary>
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {
            //params: GroupID, UserId, PermissionBits, Add

            serviceClient.DataroomService.SetPermissionsForUser(	(int)parameters[0], 
                                                        	            (int?)parameters[1],
                                                        	            (PermissionBits)parameters[2],
                                                        	            (bool)parameters[3]);
            // Nothing from SetPermissionsForUser is passed back; true only marks that the call
            // completed.
            return true;
        }

        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Sms request operation.
    /// </summary>
    public class SMSRequestOperation : IServerOperation
    {
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {	//params: userId
            // Passes the key of the client's current SessionInfo together with the user id from
            // parameters[0].
            serviceClient.SessionService.SMSRequest(serviceClient.SessionInfo.Key,(int)parameters[0]);
            return true;
        }
        
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
        
        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Undo checkout document operation.
    /// </summary>
    public class UndoCheckoutDocumentOperation : IServerOperation
    {
        public object PerformOperation(IWrappedServiceClient serviceClient, params object[] parameters)
        {	//params: documentId, date
			// The date is unboxed as DateTime?, so null may be passed; the document id must be a
			// boxed int.
			serviceClient.DataroomService.CancelDocumentCheckOut((int)parameters[0], (DateTime?)parameters[1]);
            // true signals only that CancelDocumentCheckOut returned.
            return true;
        }
        
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }
          
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Upload item operation.
    /// </summary>
    public class UploadItemOperation : IServerOperation
    {
        public object PerformOperation(IWrappedServiceClient serviceClient,params object[] parameters)
        {	//params: UploadItemRequest
			// The whole request travels as one UploadItemRequest in parameters[0], and the service
			// response is returned unchanged.
			return serviceClient.ContentService.UploadItem((UploadItemRequest)parameters[0]);
        }
        
        public string GetCacheKey(string serverHash, params object[] parameters)
        {
            // All three cache methods throw NotImplementedException here.
            throw new NotImplementedException();
        }
          
        public string GetCollectionCacheKey(string serverHash, params object[] parameters)
        {
            throw new NotImplementedException();
        }

        public object SearchCollectionCache(object collectionCache, params object[] parameters)
        {
            throw new NotImplementedException();
        }
    }
    #endregion 

}
