/*
 * Task pane dock sides plus floating, numbered 0 to 4.
 */
namespace Evdavex.Client.Common.Services
{
  public enum DockPosition
  {
    Left = 0,
    Top = 1,
    Right = 2,
    Bottom = 3,
    Floating = 4
  }
}
