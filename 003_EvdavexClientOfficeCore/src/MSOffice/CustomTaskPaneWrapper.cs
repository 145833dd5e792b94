using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Evdavex.Client.Common.Services;
using Evdavex.Client.Common.Enums;

using Microsoft.Office.Tools;

namespace Evdavex.Client.Office.Core.MSOffice
{
    /// <summary>
    /// Hides the interaction with the Microsoft.Office.Tools.CustomTaskPane object.
    /// </summary>
    public class CustomTaskPaneWrapper : ICustomTaskPane, IDisposable
    {
        private readonly AddInPaneType addInPaneType;
        private readonly CustomTaskPane customTaskPane;
        private bool disposed;

        /// <summary>
        /// Default argument constructor.
        /// </summary>
        /// <param name="customTaskPane">Cached custom task pane from where a manipulating request can be executed.</param>
        /// <param name="addInPaneType">AddIn-Pane type</param>
        public CustomTaskPaneWrapper(CustomTaskPane customTaskPane, AddInPaneType addInPaneType)
        {
            this.customTaskPane = customTaskPane;
            this.addInPaneType = addInPaneType;

            // Both handlers are attached here and detached again in Dispose; the wrapper owns the
            // pane from this point on, so only Dispose should release it.
            this.customTaskPane.DockPositionChanged += this.OnDockPositionChanged;
            this.customTaskPane.VisibleChanged += this.OnVisibleChanged;
        }

        /// <summary>
        /// Gets the custom task pane object from here.
        /// </summary>
        internal Microsoft.Office.Tools.CustomTaskPane CustomTaskPane
        {
            get { return this.customTaskPane; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public UserControl Control
        {
            get { return customTaskPane.Control; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public AddInPaneType AddInPaneType
        {
            get { return this.addInPaneType; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public int Height
        {
            get { return this.customTaskPane.Height; }
            set { this.customTaskPane.Height = value; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public string Title
        {
            get { return this.customTaskPane.Title; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public bool Visible
        {
            get { return this.customTaskPane.Visible; }
            set { this.customTaskPane.Visible = value; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public int Width
        {
            get { return this.customTaskPane.Width; }
            set { this.customTaskPane.Width = value; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public object Window
        {
            get { return this.customTaskPane.Window; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public DockPosition DockPosition
        {
            get { return this.customTaskPane.DockPosition; }
            set { this.customTaskPane.DockPosition = value; }
        }

        /// <summary>
        /// <see cref="ICustomTaskPane" />
        /// </summary>
        public DockPositionRestrict DockPositionRestrict
        {
            get { return this.customTaskPane.DockPositionRestrict; }
            set { this.customTaskPane.DockPositionRestrict = value; }
        }

        /// <summary>
        /// Occurs if the DockPosition changed to the another value or if its docking property changesto undocked if the user move the panel into the
        /// bounds of the window.
        /// </summary>
        public event EventHandler DockPositionChanged;

        /// <summary>
        /// delegates the DockPositionChanged invokation
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the arguments</param>
        void OnDockPositionChanged(object sender, EventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var handler = this.DockPositionChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Occurs if the CustomTaskPane is opened.
        /// </summary>
        public event EventHandler VisibleChanged;

        /// <summary>
        /// Delegates the VisibleChanged invokation.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the arguments</param>
        void OnVisibleChanged(object sender, EventArgs e)
        {
            var handler = this.VisibleChanged;
            if (handler !=  null)
                handler(sender, e);

            // Subscribers run before the focus is moved, so a handler that hides the pane again
            // stops the control from taking focus.
            if (this.Visible)
            {
                this.Control.Focus();
            }
        }

        /// <summary>
        /// Determines whether this customtaskpane is disposed.
        /// </summary>
        /// <returns>if this customtaskpane is disposed true otherwise false</returns>
        public Boolean IsDisposed
        {
            get
            {
                // The pane can still be gone on the Office side without Dispose having been
                // called, so the COM probe is checked as well as the flag.
                return this.disposed ||!IsCallable();
            }
        }

        /// <summary>
        /// Determines whether this CustomTaskPane is really available via COM.
        /// </summary>
        /// <returns>if this CustomTaskPane is available via COM true otherwise false</returns>
        private bool IsCallable()
        {
            bool isCallable = true;
            try
            {
                // Reading Control goes through COM, and if Office has already released the pane
                // this throws a COMException.
                isCallable = this.customTaskPane.Control != null;
            }
            catch (COMException)
            {
                isCallable = false;
            }
            return isCallable;
        }

        /// <summary>
        /// <see cref="Dispose()" />
        /// </summary>
        public void Dispose()
        {
            // The flag is set before the COM calls, so IsDisposed reports true even if releasing
            // the pane throws.
            this.disposed = true;

            this.customTaskPane.DockPositionChanged -= this.OnDockPositionChanged;
            this.customTaskPane.VisibleChanged -= this.OnVisibleChanged;
            // This releases the underlying pane as well, so this wrapper must not be disposed
            // while another owner still uses the same pane.
            this.customTaskPane.Dispose();
        }
    }
}
