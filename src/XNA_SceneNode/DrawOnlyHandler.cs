/*
 * Draws the program's model into a WinForms placeholder and decodes mouse input without changing
 * anything. Initialize must succeed before drawing: it first swaps the window in for the
 * placeholder, then attaches this handler to it. Each DrawGraphics call begins a scene, loads the
 * view transform, asks the shared model to draw itself, and then presents the frame. The mouse
 * handlers convert the pointer position to device coordinates and build a text tag for the held
 * modifier key, but none of their button branches act.
 */
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using System.Windows.Forms;

namespace XNA_SceneNode
{
    class DrawOnlyHandler : UWB_XNAWindowHandler
    {
        private UWBGL_UIWindow mWindow;

        public DrawOnlyHandler()
        {
            mWindow = new UWBGL_UIWindow(true);
        }

        /// <summary>
        /// Stops at the first failure and returns false, so the handler is never attached to a
        /// window that failed to replace the placeholder.
        /// </summary>
        public bool Initialize(Control PlaceHolder)
        {
            if (!mWindow.ReplaceFormControl(PlaceHolder.Handle))
                return false;
            if (!mWindow.AttachHandler(this))
                return false;
            return true;
        }

        public override void DrawGraphics()
        {
            BeginScene();

            // Draw the modelly thing
            loadW2NDCXform();
            Program.getModel().drawModel();
            EndSceneAndShow();
        }

        public override void OnMouseButton(bool down, System.Windows.Forms.MouseEventArgs e)
        {
            int x = 0, y = 0;
            // hardwareToDevice writes the converted coordinates back through the two ref
            // arguments.
            hardwareToDevice(e.X, e.Y, ref x, ref y);

            string modkeys = "";
            System.Windows.Forms.Keys ks = Control.ModifierKeys;
            // ModifierKeys is compared with ==, so only Ctrl alone or Shift alone matches;
            // Ctrl+Shift together gives "[NONE]".
            if (ks == System.Windows.Forms.Keys.Control) modkeys += "[CTRL]";
            if (ks == System.Windows.Forms.Keys.Shift) modkeys += "[SHIFT]";
            if (modkeys.Length == 0) modkeys += "[NONE]";

            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                     if (down)
                        break;
                     else
                        break;

                case System.Windows.Forms.MouseButtons.Right:
                    break;
                case System.Windows.Forms.MouseButtons.Middle:
                    break;
            }
        }

        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            int x = 0, y = 0;
            hardwareToDevice(e.X, e.Y, ref x, ref y);

            string modkeys = "";
            System.Windows.Forms.Keys ks = Control.ModifierKeys;
            if (ks == System.Windows.Forms.Keys.Control) modkeys += "[CTRL]";
            if (ks == System.Windows.Forms.Keys.Shift) modkeys += "[SHIFT]";
            if (modkeys.Length == 0) modkeys += "[NONE]";

            // During a move, e.Button reports the button held down, or None when no button is
            // pressed.
            switch (e.Button)
            {
                case System.Windows.Forms.MouseButtons.Left:
                    break;

                case System.Windows.Forms.MouseButtons.Right:
                    break;
            }
        }
    }
}
