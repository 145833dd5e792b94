using System.Diagnostics;

namespace Evdavex.Web
{
    /// <summary>
    /// Value pair class
    /// </summary>
    [DebuggerDisplay("{Name}:{Value}")]
    public class NameValuePair
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NameValuePair"/> class.
        /// </summary>
        /// <param name="name"><see cref="Name"/></param>
        /// <param name="value"><see cref="Value"/></param>
        public NameValuePair(string name, string value)
        {
            // Neither argument is checked, so a pair can hold a null name or value; both
            // properties stay settable after construction.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }
    }
}
