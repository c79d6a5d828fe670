// Stand-in for UWBGL_WinForms_Lib1's UWBGL_UIWindow, which no registry serves: a control that takes
// the place of a placeholder on a form and hands its painting and mouse input to a window handler.
using System;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;

namespace UWBGL_WinForms_Lib1
{
    public class UWBGL_UIWindow : Control
    {
        private UWB_IWindowHandler mHandler;

        // The flag the callers pass is not needed by this stand-in.
        public UWBGL_UIWindow(bool flag)
        {
            SetStyle(ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        // Takes the place, size and parent of the control whose handle is given; false when the
        // handle names no control on a parent.
        public bool ReplaceFormControl(IntPtr handle)
        {
            Control placeholder = Control.FromHandle(handle);
            if (placeholder == null || placeholder.Parent == null)
                return false;
            Control parent = placeholder.Parent;
            int index = parent.Controls.GetChildIndex(placeholder);
            Bounds = placeholder.Bounds;
            Anchor = placeholder.Anchor;
            Name = placeholder.Name;
            parent.Controls.Remove(placeholder);
            parent.Controls.Add(this);
            parent.Controls.SetChildIndex(this, index);
            return true;
        }

        public bool AttachHandler(UWB_IWindowHandler handler)
        {
            mHandler = handler;
            handler.setWindow(this);
            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (mHandler != null)
                mHandler.DrawGraphics();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (mHandler != null)
                mHandler.OnMouseButton(true, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (mHandler != null)
                mHandler.OnMouseButton(false, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mHandler != null)
                mHandler.OnMouseMove(e);
        }
    }
}
