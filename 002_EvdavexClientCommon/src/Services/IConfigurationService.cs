/*
 * Content data server storage plus a minimum busy-indicator time and a trace level.
 */
using System;
using System.Diagnostics;

namespace Evdavex.Client.Common.Services
{
  public interface IConfigurationService : IContentDataServerService
  {   
    TimeSpan BusyIndicatorShowMinTime { get; }
    
    TraceLevel LogLevelMethodTraceLogger { get; }
  }
}
