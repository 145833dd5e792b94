/*
 * A recursive tree node whose children are nodes of the same interface.
 */
using System;

namespace Evdavex.Client.Common.LocalServices
{
    public interface ITreeNodeItem
    {
        Guid Id { get; set; }
        string Name { get; set; }
        ITreeNodeItem[] Children { get; set; }
    }
}
