/*
 * Turns tree item ids, office objects and item tags into IServerWrappedObject. Each path asks the
 * owning IServer for the wrapped object by item id and returns its Data, except a server tag,
 * which gets a wrapper built locally.
 */
using System;
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Service;
using Evdavex.DataStorage;
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Office.Core.Converters
{
  public static class ServerWrappedObjectConverter
  {
    public static IServerWrappedObject TreeItemConvert(int treeItemId, IServer server)
    {
      return server.GetServerWrappedObject(treeItemId).Data;
    }

    public static IServerWrappedObject OfficeWrappedObjectConvert(IOfficeWrappedObject officeObject)
    {
      var itemID = officeObject.ItemID;

      // The office object supplies both the server to ask and the item id to look up.
      return officeObject.Server.GetServerWrappedObject(itemID).Data;
    }

    public static IServerWrappedObject ItemTagConvert(this IItemTag itemtag)
    {
      // Empty credentials and certificate names: the locally built wrapper carries only the server
      // URL, the tag name and the object id.
      string username = String.Empty;
      string password = String.Empty;
      string certSubect = String.Empty;
      string certIssuer = String.Empty;

      string name = itemtag.Name;
      var dataRoomId = -1;
      
      // Items on a server are fetched from the server; a server tag (object id -1) gets a local
      // wrapper with empty credentials and data room id -1.
      if(!itemtag.IsServer)
      {
        var sWO = itemtag.Server.GetServerWrappedObject(itemtag.ObjectID);
        return sWO.Data;
      }
      else
      {
         // The server URL is passed without protocol, taken from the tag's own server.
         return new ServerWrappedObject(itemtag.Server.URLWithoutProtocol,username,password,certSubect,certIssuer,name,itemtag.ObjectID, dataRoomId);
      }
    }
  }
}
