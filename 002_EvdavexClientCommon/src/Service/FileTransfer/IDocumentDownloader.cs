/*
 * Fetches a server item for an Office document. The short overload takes only the document, the
 * recent entry and the add-in type; the long overload spells out the file name, item, version,
 * folder, server and embedded-properties flag.
 */
using Evdavex.Client.Common.DataContainer;
using Evdavex.Client.Common.Enums;
using Evdavex.Client.Common.Office;

namespace Evdavex.Client.Common.Service.FileTransfer
{
  public interface IDocumentDownloader
  {
    void Get(IOfficeWrappedObject referencedObject, IRecent wrappedObject, OneClientComponentType addin);

    void Get(IOfficeWrappedObject referencedObject, string filename, int itemId, int? version, int? folderId,
      IServer server, IRecent wrappedObject, bool includeEmbeddedProperties, OneClientComponentType addin);
  }
}
