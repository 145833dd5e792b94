using System;
using SydaRel.EvdavexServices;

namespace SydaRel.EvdavexServices
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Merge two trees together
        /// </summary>
        /// <param name="hostTree">The tree to which new items should be added.</param>
        /// <param name="importTree">The tree containing the items to be added.</param>
        public static void MergeTree(this TreeItemCollection hostTree, TreeItemCollection importTree)
        {
            if (hostTree == null)
                throw new ArgumentNullException("hostTree");
            if (importTree == null)
                throw new ArgumentNullException("importTree");

			hostTree.TotalRowCount = importTree.TotalRowCount;
			
			// A null DataSource throws NullReferenceException.
			foreach (TreeItem item in importTree.DataSource)
			{
				// Items are appended in import order with no duplicate check, so merging the same
				// page twice adds its items twice.
				hostTree.Add(item);
			}
        }
    }
}
