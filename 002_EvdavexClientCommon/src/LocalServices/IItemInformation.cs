/*
 * Describes a locally tracked item by its Guid, with an optional server item id and an optional
 * uploaded byte count.
 */
using System;

namespace Evdavex.Client.Common.LocalServices
{
    public interface IItemInformation
    {
        Guid Id { get; }
        bool IsSynced { get; }
        bool IsConfliced { get; }
        int? ItemId { get; set; }
        long? UploadedBytes { get; set; }
    }
}
