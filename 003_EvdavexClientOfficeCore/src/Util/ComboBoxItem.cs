/*
 * Pairs a display name with an arbitrary tag object for use as a list item.
 */
namespace Evdavex.Client.Office.Core.Util
{
    public class ComboBoxItem
    {
        private string m_Name;
        private object m_Tag;

        public ComboBoxItem(string name, object tag)
        {
            this.Name = name;
            this.Tag = tag;
        }

        public string Name { get => this.m_Name; set => this.m_Name = value; }

        public object Tag { get => this.m_Tag; set => this.m_Tag = value; }

        /// <summary>
        /// Returning Name means anything that shows the item through ToString shows its name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
