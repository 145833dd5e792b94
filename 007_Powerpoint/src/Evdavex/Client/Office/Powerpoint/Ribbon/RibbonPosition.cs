/*
 * Holds a ribbon position as integer Y and X coordinates.
 */
namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    internal struct RibbonPosition
    {
        public int Y;
        public int X;
    }
}
