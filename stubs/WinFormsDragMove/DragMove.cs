// Stand-in for the third-party WinFormsDragMove helper, which no package registry serves: while
// enabled, dragging a control with the left mouse button moves it inside its parent.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsDragMove
{
    /// <summary>The component a form holds for drag-moving its controls.</summary>
    public class DragMoveProvider : Component
    {
        public DragMoveProvider()
        {
        }

        public DragMoveProvider(IContainer container)
        {
            container.Add(this);
        }
    }

    public static class DragMoveExtensions
    {
        private static readonly Dictionary<Control, Point> _grips = new Dictionary<Control, Point>();
        private static readonly HashSet<Control> _enabled = new HashSet<Control>();

        /// <summary>Lets the control be dragged with the left mouse button, or stops it.</summary>
        public static void EnableDragMove(this Control control, bool enable)
        {
            if (enable == _enabled.Contains(control))
                return;
            if (enable)
            {
                _enabled.Add(control);
                control.MouseDown += Control_MouseDown;
                control.MouseMove += Control_MouseMove;
                control.MouseUp += Control_MouseUp;
            }
            else
            {
                _enabled.Remove(control);
                _grips.Remove(control);
                control.MouseDown -= Control_MouseDown;
                control.MouseMove -= Control_MouseMove;
                control.MouseUp -= Control_MouseUp;
            }
        }

        private static void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                _grips[(Control)sender] = e.Location;
        }

        private static void Control_MouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            Point grip;
            if (e.Button != MouseButtons.Left || !_grips.TryGetValue(control, out grip) || control.Parent == null)
                return;
            Size room = control.Parent.ClientSize - control.Size;
            int x = Math.Max(0, Math.Min(room.Width, control.Left + e.X - grip.X));
            int y = Math.Max(0, Math.Min(room.Height, control.Top + e.Y - grip.Y));
            control.Location = new Point(x, y);
        }

        private static void Control_MouseUp(object sender, MouseEventArgs e)
        {
            _grips.Remove((Control)sender);
        }
    }
}
