using System.Globalization;

namespace Evdavex.Client.Common.Constants
{
    public static class Storage
    {
        public static CultureInfo StorageCultureInfo => CultureInfo.InvariantCulture;
    }
}
