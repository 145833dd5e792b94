namespace Evdavex.Client.Office.Powerpoint.Ribbon
{
    /// <summary>
    /// Represents the state of the items in the ribbonbar
    /// </summary>
    internal struct RibbonItemState
    {
        public RibbonState State;

        /// <summary>
        /// Value is untyped, so a value type stored here is boxed.
        /// </summary>
        public object Value;
    }
}
