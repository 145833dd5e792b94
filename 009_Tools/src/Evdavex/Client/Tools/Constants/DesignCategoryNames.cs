namespace Evdavex.Client.Tools.Constants
{
    /// <summary>
    /// The design category names.
    /// </summary>
    public static class DesignCategoryNames
    {
        /// <summary>
        /// The Evdavex category.
        /// </summary>
        public const string EvdavexCategory = "Evdavex";
    }
}
