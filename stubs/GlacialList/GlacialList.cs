// Stand-in for the third-party GlacialList control (GlacialComponents.Controls), which no package
// registry serves: a list with columns whose cells can hold text, an image or an embedded control
// (such as a ProgressBar). Only the members the console calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    public class GLSubItem
    {
        private string _text = "";

        public GLSubItem()
        {
            ImageIndex = -1;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }

        public Control Control { get; set; }
        public int ImageIndex { get; set; }
    }

    public class GLSubItemCollection : IEnumerable
    {
        private readonly List<GLSubItem> _subItems = new List<GLSubItem>();

        public int Count
        {
            get { return _subItems.Count; }
        }

        public GLSubItem this[int index]
        {
            get { return _subItems[index]; }
        }

        public void Add(GLSubItem subItem)
        {
            _subItems.Add(subItem);
        }

        public IEnumerator GetEnumerator()
        {
            return _subItems.GetEnumerator();
        }
    }

    public class GLItem
    {
        private readonly GLSubItemCollection _subItems = new GLSubItemCollection();

        public GLItem()
        {
            _subItems.Add(new GLSubItem());
        }

        public string Text
        {
            get { return _subItems[0].Text; }
            set { _subItems[0].Text = value; }
        }

        public GLSubItemCollection SubItems
        {
            get { return _subItems; }
        }

        public object Tag { get; set; }
    }

    public class GLColumn
    {
        public GLColumn()
        {
            Text = "";
            Width = 100;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public int Width { get; set; }
    }

    public class GLColumnCollection : IEnumerable
    {
        private readonly List<GLColumn> _columns = new List<GLColumn>();

        public int Count
        {
            get { return _columns.Count; }
        }

        public GLColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public void AddRange(GLColumn[] columns)
        {
            _columns.AddRange(columns);
        }

        public IEnumerator GetEnumerator()
        {
            return _columns.GetEnumerator();
        }
    }

    public class GLItemCollection : IEnumerable
    {
        private readonly List<GLItem> _items = new List<GLItem>();
        private readonly GlacialList _owner;

        internal GLItemCollection(GlacialList owner)
        {
            _owner = owner;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public GLItem this[int index]
        {
            get { return _items[index]; }
            set
            {
                _owner.Release(_items[index]);
                _items[index] = value;
                _owner.Invalidate();
            }
        }

        public void Add(GLItem item)
        {
            _items.Add(item);
            _owner.Invalidate();
        }

        public void Remove(GLItem item)
        {
            _owner.Release(item);
            _items.Remove(item);
            _owner.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }

    /// <summary>A list of rows under column headers; a click selects the row under it.</summary>
    public class GlacialList : UserControl
    {
        private const int RowHeight = 20;
        private readonly GLColumnCollection _columns = new GLColumnCollection();
        private readonly GLItemCollection _items;
        private readonly ArrayList _selectedItems = new ArrayList();

        public GlacialList()
        {
            _items = new GLItemCollection(this);
            BackColor = SystemColors.Window;
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public GLColumnCollection Columns
        {
            get { return _columns; }
        }

        public GLItemCollection Items
        {
            get { return _items; }
        }

        public ArrayList SelectedItems
        {
            get
            {
                _selectedItems.Remove(null);
                foreach (GLItem item in _selectedItems.ToArray())
                    if (IndexOf(item) < 0) _selectedItems.Remove(item);
                return _selectedItems;
            }
        }

        public ImageList ImageList { get; set; }

        public override void Refresh()
        {
            AutoScrollMinSize = new Size(0, RowHeight * (_items.Count + 1));
            base.Refresh();
        }

        internal void Release(GLItem item)
        {
            foreach (GLSubItem subItem in item.SubItems)
                if (subItem.Control != null) Controls.Remove(subItem.Control);
        }

        private int IndexOf(GLItem item)
        {
            for (int i = 0; i < _items.Count; i++)
                if (_items[i] == item) return i;
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int row = (e.Y - AutoScrollPosition.Y) / RowHeight - 1;
            _selectedItems.Clear();
            if (row >= 0 && row < _items.Count)
                _selectedItems.Add(_items[row]);
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int top = AutoScrollPosition.Y;
            int left = 0;
            foreach (GLColumn column in _columns)
            {
                var header = new Rectangle(left, 0, column.Width, RowHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                g.DrawRectangle(SystemPens.ControlDark, header);
                TextRenderer.DrawText(g, column.Text, Font, header, ForeColor, TextFormatFlags.VerticalCenter);
                left += column.Width;
            }

            for (int row = 0; row < _items.Count; row++)
            {
                GLItem item = _items[row];
                int y = top + RowHeight * (row + 1);
                bool selected = _selectedItems.Contains(item);
                if (selected) g.FillRectangle(SystemBrushes.Highlight, 0, y, ClientSize.Width, RowHeight);
                left = 0;
                for (int c = 0; c < _columns.Count; c++)
                {
                    var cell = new Rectangle(left, y, _columns[c].Width, RowHeight);
                    left += _columns[c].Width;
                    if (c >= item.SubItems.Count) continue;
                    GLSubItem subItem = item.SubItems[c];
                    if (subItem.Control != null)
                    {
                        if (subItem.Control.Parent != this) Controls.Add(subItem.Control);
                        Rectangle inner = Rectangle.Inflate(cell, -2, -2);
                        if (subItem.Control.Bounds != inner) subItem.Control.Bounds = inner;
                        continue;
                    }
                    if (subItem.ImageIndex >= 0 && ImageList != null && subItem.ImageIndex < ImageList.Images.Count)
                    {
                        g.DrawImage(ImageList.Images[subItem.ImageIndex], cell.X + 2, cell.Y + 2, 16, 16);
                        cell = new Rectangle(cell.X + 20, cell.Y, cell.Width - 20, cell.Height);
                    }
                    TextRenderer.DrawText(g, subItem.Text, Font, cell, selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
