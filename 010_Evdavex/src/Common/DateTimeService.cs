/*
 * Reports the current clock time in local and UTC form through IDateTimeService.
 */
using System;

namespace Evdavex.Common
{
    public class DateTimeService : IDateTimeService
    {
        public DateTime NowLocal
        {
            get
            {
                // DateTime.Now is already local, so ToLocalTime returns it unchanged.
                return DateTime.Now.ToLocalTime();
            }
        }

        public DateTime NowUtc
        {
            get
            {
                return DateTime.Now.ToUniversalTime();
            }
        }
    }
}
