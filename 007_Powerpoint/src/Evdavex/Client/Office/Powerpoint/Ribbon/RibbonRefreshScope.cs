/*
 * Two refresh scopes numbered from 1, so the default value 0 matches neither.
 */
namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    internal enum RibbonRefreshScope
    {
        Control = 1,
        Ribbon = 2
    }
}
