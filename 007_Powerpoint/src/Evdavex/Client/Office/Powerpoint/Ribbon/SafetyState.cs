/*
 * Flags enumeration of safety states: codes 0 to 6 in the low bits, and levels as separate bits 16
 * to 128.
 */
using System;

namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    [Flags]
    internal enum SafetyState
    {
        /// <summary>
        /// OR-ing 4, 5 and 6 gives 7.
        /// </summary>
        Blocked = UnderProtection | ItemDeleted | Locked,
        Disabled = 0,
        PresentationClosed = 1,
        NotSaved = 2,
        DocumentIdEmpty = 3,
        UnderProtection = 4,
        ItemDeleted = 5,
        Locked = 6,
        LevelOne = 16,
        LevelTwo = 32,
        LevelThree = 64,
        LevelFour = 128
    }
}
