// Stand-in for UWBGL_XNA_Lib13's UWB_XNAWindowHandler, which no registry serves, and for the XNA
// device it drew with: a plain System.Drawing frame on the attached window. The world window is
// mapped onto the window's pixels with Y up.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public abstract class UWB_XNAWindowHandler : UWB_IWindowHandler
    {
        private Control mWindow;
        private Bitmap mFrame;
        private Graphics mGraphics;
        private UWB_BoundingBox mWorldWindow = new UWB_BoundingBox(Vector3.Zero, new Vector3(1, 1, 0));

        public void setWindow(Control window) { mWindow = window; }

        public void setWorldWindow(UWB_BoundingBox world) { mWorldWindow = world; }

        public void BeginScene()
        {
            Size size = mWindow.ClientSize;
            if (mFrame == null || mFrame.Size != size)
            {
                if (mFrame != null)
                {
                    mGraphics.Dispose();
                    mFrame.Dispose();
                }
                mFrame = new Bitmap(System.Math.Max(size.Width, 1), System.Math.Max(size.Height, 1));
                mGraphics = Graphics.FromImage(mFrame);
                mGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            }
            mGraphics.ResetTransform();
            mGraphics.Clear(System.Drawing.Color.Black);
            UWB_XNADrawHelper.sGraphics = mGraphics;
            UWB_XNADrawHelper.sWorldToDevice = UWB_Xform2D.Identity;
        }

        public void loadW2NDCXform()
        {
            Vector3 min = mWorldWindow.getMin();
            float sx = mFrame.Width / mWorldWindow.width();
            float sy = mFrame.Height / mWorldWindow.height();
            UWB_XNADrawHelper.sWorldToDevice = UWB_Xform2D.Translation(0, mFrame.Height)
                .Times(UWB_Xform2D.Scaling(sx, -sy))
                .Times(UWB_Xform2D.Translation(-min.X, -min.Y));
        }

        public void EndSceneAndShow()
        {
            UWB_XNADrawHelper.sGraphics = null;
            using (Graphics g = mWindow.CreateGraphics())
                g.DrawImageUnscaled(mFrame, 0, 0);
        }

        // A mouse position in the window's device pixels, with Y up.
        public void hardwareToDevice(int x, int y, ref int deviceX, ref int deviceY)
        {
            deviceX = x;
            deviceY = mWindow.ClientSize.Height - y;
        }

        public abstract void DrawGraphics();
        public abstract void OnMouseButton(bool down, MouseEventArgs e);
        public abstract void OnMouseMove(MouseEventArgs e);
    }
}
