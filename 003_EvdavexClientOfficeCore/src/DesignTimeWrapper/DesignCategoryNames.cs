namespace Evdavex.Client.Office.Core.DesignTimeWrapper
{
    /// <summary>
    /// class for all design category names
    /// </summary>
    public static class DesignCategoryNames
    {
        /// <summary>
        /// naming used when the error dialog is added as toolbox item to outlook forms designer. The problem is all controls are added IN Evdavex category but user data model properties
        /// are already in MAPI category in designer so no user properties can be set without error.
        /// </summary>
        public const string EvdavexCategory = "Evdavex";
    }
}
