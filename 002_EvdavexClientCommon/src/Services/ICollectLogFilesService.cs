/*
 * Returns a wrapped sequence of strings for log files.
 */
using Evdavex.Common;
using System.Collections.Generic;

namespace Evdavex.Client.Common.Services
{
  public interface ICollectLogFilesService
  {
    IWrappedResult<IEnumerable<string>> GetLogFiles();
  }
}
