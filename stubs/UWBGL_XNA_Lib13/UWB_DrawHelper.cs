// Stand-in for UWBGL_XNA_Lib13's draw helpers, which no registry serves. UWB_DrawHelper keeps the
// model transform stack and the drawing colours; UWB_XNADrawHelper draws with System.Drawing on the
// window whose scene is begun (a plain stand-in for XNA's renderer).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Microsoft.Xna.Framework;
using XnaColor = Microsoft.Xna.Framework.Graphics.Color;

namespace UWBGL_XNA_Lib13
{
    public abstract class UWB_DrawHelper
    {
        private UWB_Xform2D mModel = UWB_Xform2D.Identity;
        private Stack<UWB_Xform2D> mStack = new Stack<UWB_Xform2D>();
        protected XnaColor mColor1 = XnaColor.White;
        protected XnaColor mColor2 = XnaColor.White;
        protected string mTexture;

        internal UWB_Xform2D ModelTransform { get { return mModel; } }

        public void initializeModelTransform()
        {
            mStack.Clear();
            mModel = UWB_Xform2D.Identity;
        }

        public void pushModelTransform()
        {
            mStack.Push(mModel);
        }

        public void popModelTransform()
        {
            if (mStack.Count > 0)
                mModel = mStack.Pop();
        }

        internal void multiplyModelTransform(UWB_Xform2D m)
        {
            mModel = mModel.Times(m);
        }

        public void transformPoint(ref Vector3 p)
        {
            p = mModel.Apply(p);
        }

        public eLevelofDetail getLod()
        {
            return eLevelofDetail.eHigh;
        }

        public void setColor1(XnaColor c) { mColor1 = c; }
        public void setColor2(XnaColor c) { mColor2 = c; }

        // The texture file name to fill shapes with, or null for the flat colour.
        internal void setTexture(string name) { mTexture = name; }

        public abstract void drawLine(Vector3 start, Vector3 end);
        internal abstract void drawCircle(Vector3 center, float radius);
        internal abstract void drawRectangle(Vector3 min, Vector3 max);
        internal abstract void drawPoint(Vector3 at, float size);
    }

    public class UWB_XNADrawHelper : UWB_DrawHelper
    {
        // The frame that BeginScene started, and its world-to-pixel transform.
        internal static Graphics sGraphics;
        internal static UWB_Xform2D sWorldToDevice = UWB_Xform2D.Identity;

        private static Dictionary<string, Image> sTextures = new Dictionary<string, Image>();

        private static System.Drawing.Color ToDrawing(XnaColor c)
        {
            return System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        // Sets the graphics transform to model then world-to-pixel; false when no scene is begun.
        private bool begin()
        {
            if (sGraphics == null)
                return false;
            UWB_Xform2D m = sWorldToDevice.Times(ModelTransform);
            sGraphics.Transform = new Matrix(m.a, m.b, m.c, m.d, m.e, m.f);
            return true;
        }

        private Brush fillBrush(RectangleF bounds)
        {
            Image image = texture(mTexture);
            if (image == null)
                return new SolidBrush(ToDrawing(mColor1));
            TextureBrush brush = new TextureBrush(image, WrapMode.Tile);
            brush.TranslateTransform(bounds.X, bounds.Y);
            brush.ScaleTransform(bounds.Width / image.Width, bounds.Height / image.Height);
            return brush;
        }

        private static Image texture(string name)
        {
            if (name == null)
                return null;
            Image image;
            if (!sTextures.TryGetValue(name, out image))
            {
                string path = Path.Combine(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Content"), name + ".png");
                image = File.Exists(path) ? Image.FromFile(path) : null;
                sTextures[name] = image;
            }
            return image;
        }

        public override void drawLine(Vector3 start, Vector3 end)
        {
            if (!begin())
                return;
            using (Pen pen = new Pen(ToDrawing(mColor1), 0))
                sGraphics.DrawLine(pen, start.X, start.Y, end.X, end.Y);
        }

        internal override void drawCircle(Vector3 center, float radius)
        {
            if (!begin())
                return;
            RectangleF r = new RectangleF(center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
            using (Brush brush = fillBrush(r))
                sGraphics.FillEllipse(brush, r);
        }

        internal override void drawRectangle(Vector3 min, Vector3 max)
        {
            if (!begin())
                return;
            RectangleF r = RectangleF.FromLTRB(min.X, min.Y, max.X, max.Y);
            using (Brush brush = fillBrush(r))
                sGraphics.FillRectangle(brush, r);
        }

        // A point is a square of 'size' pixels, whatever the transforms.
        internal override void drawPoint(Vector3 at, float size)
        {
            if (sGraphics == null)
                return;
            Vector3 p = sWorldToDevice.Times(ModelTransform).Apply(at);
            sGraphics.ResetTransform();
            using (Brush brush = new SolidBrush(ToDrawing(mColor1)))
                sGraphics.FillRectangle(brush, p.X - size / 2, p.Y - size / 2, size, size);
        }
    }
}
