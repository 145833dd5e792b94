using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Evdavex.Client.Office.Core.Controls
{
    /// <summary>
    /// A list view that hosts controls (buttons, progress bars) in its cells, in details view.
    /// Each embedded control is kept over its cell (column, row) when the list is painted,
    /// resized, scrolled or its columns change.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;

        private readonly List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        /// <summary>
        /// Places a control in the cell at the given column and row. With DockStyle.Fill it
        /// takes the whole cell; otherwise it keeps its size at the cell's left edge.
        /// </summary>
        public void AddEmbeddedControl(Control control, int column, int row, DockStyle dock)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }

            embeddedControls.Add(new EmbeddedControl { Control = control, Column = column, Row = row, Dock = dock });
            control.Visible = false;
            Controls.Add(control);
            PositionEmbeddedControls();
        }

        /// <summary>
        /// Removes and disposes every embedded control.
        /// </summary>
        public void RemoveAllEmbeddedControls()
        {
            foreach (var embeddedControl in embeddedControls)
            {
                Controls.Remove(embeddedControl.Control);
                embeddedControl.Control.Dispose();
            }

            embeddedControls.Clear();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
            {
                PositionEmbeddedControls();
            }

            base.WndProc(ref m);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PositionEmbeddedControls();
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PositionEmbeddedControls();
        }

        private void PositionEmbeddedControls()
        {
            foreach (var embeddedControl in embeddedControls)
            {
                var cell = GetCellBounds(embeddedControl.Column, embeddedControl.Row);
                if (cell.IsEmpty)
                {
                    embeddedControl.Control.Visible = false;
                    continue;
                }

                if (embeddedControl.Dock == DockStyle.Fill)
                {
                    embeddedControl.Control.Bounds = cell;
                }
                else
                {
                    var size = embeddedControl.Control.Size;
                    embeddedControl.Control.Location = new Point(cell.Left, cell.Top + (cell.Height - size.Height) / 2);
                }

                embeddedControl.Control.Visible = true;
            }
        }

        /// <summary>
        /// The cell's rectangle in client coordinates, or empty when the row or column does not
        /// exist (yet).
        /// </summary>
        private Rectangle GetCellBounds(int column, int row)
        {
            if (View != View.Details || row < 0 || row >= Items.Count || column < 0 || column >= Columns.Count)
            {
                return Rectangle.Empty;
            }

            var itemBounds = Items[row].Bounds;
            var left = itemBounds.Left;
            for (var index = 0; index < column; index++)
            {
                left += Columns[index].Width;
            }

            return new Rectangle(left, itemBounds.Top, Columns[column].Width, itemBounds.Height);
        }

        private class EmbeddedControl
        {
            public Control Control { get; set; }

            public int Column { get; set; }

            public int Row { get; set; }

            public DockStyle Dock { get; set; }
        }
    }
}
