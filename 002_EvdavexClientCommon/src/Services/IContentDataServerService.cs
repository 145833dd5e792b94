/*
 * Looks up and stores content data servers by id, name, item or dataroom. Save returns the stored
 * model, and delete works either by id or by entity.
 */
using Evdavex.Client.Common.DataContainer;

namespace Evdavex.Client.Common.Services
{
  public interface IContentDataServerService
  {
    IContentDataServer GetContentDataServerByIdentifier(int serverId);
    IContentDataServer Save(IContentDataServer model);
    void DeleteContentDataServer(int serverId);
    void Delete(IContentDataServer entityToDelete);
    IContentDataServer GetContentDataServerByName(string name);

    IContentDataServer GetContentDataServerByItemId(int itemId);
    IContentDataServer GetContentDataServerByDataroomId(int dataroomId);
  }
}
