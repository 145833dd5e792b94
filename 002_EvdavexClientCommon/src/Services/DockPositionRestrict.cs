/*
 * Four values, 0 to 3; NoRestrict equals None and Restrict equals NoChange.
 */
namespace Evdavex.Client.Common.Services
{
  public enum DockPositionRestrict
  {
    None = 0,
    NoChange = 1,
    NoHorizontal = 2,
    NoVertical = 3,
    NoRestrict = None,
    Restrict = NoChange
  }
}
