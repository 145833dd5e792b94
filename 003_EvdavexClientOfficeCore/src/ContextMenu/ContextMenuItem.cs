namespace Evdavex.Client.Office.Core.ContextMenu
{
    /// <summary>Enumeration containing all context menu items for Evdavex plugins</summary>
    public enum ContextMenuItem
    {
        /// <summary>Menu item to view a document in the web browser</summary>
        ViewInWebBrowser,

        /// <summary>Menu item to view a document</summary>
        ViewDocument,

        /// <summary>Menu item to delete a document</summary>
        Delete,

        /// <summary>Menu item to rename a document</summary>
        Rename
    }
}
