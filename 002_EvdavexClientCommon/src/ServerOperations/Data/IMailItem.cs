/*
 * The result of creating a mail item: its id plus key/value pairs of token URLs.
 */
using System.Collections.Generic;

namespace Evdavex.Client.Common.ServerOperations.Data
{
    public interface IMailItem
    {
        int Id { get; set; }

        KeyValuePair<string, string>[] KeyValueTokenUrls { get; set; }
    }
}
