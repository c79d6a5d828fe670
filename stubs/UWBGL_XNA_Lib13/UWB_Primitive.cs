// Stand-in for UWBGL_XNA_Lib13's UWB_Primitive, which no registry serves: a shape with a location
// and a velocity, and the colour, visibility, shading, fill, blending and texture settings that are
// kept for drawing.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UWBGL_XNA_Lib13
{
    public abstract class UWB_Primitive
    {
        protected Vector3 mLocation = Vector3.Zero;
        protected Vector3 mVelocity = Vector3.Zero;
        private Color mFlatColor = Color.White;
        private Color mColor1 = Color.White;
        private Color mColor2 = Color.White;
        private Color mColor3 = Color.White;
        private bool mVisible = true;
        private eShadeMode mShadeMode = eShadeMode.eFlat;
        private eFillMode mFillMode = eFillMode.eFilled;
        private int mFillModeSize;
        private int mFillModeSegments;
        private bool mBlending;
        private bool mTexturing;
        private string mTextureFileName;

        public Vector3 getLocation() { return mLocation; }
        public Vector3 getVelocity() { return mVelocity; }
        public void setVelocity(Vector3 v) { mVelocity = v; }

        public void moveTo(float x, float y) { moveTo(x, y, mLocation.Z); }

        public virtual void moveTo(float x, float y, float z)
        {
            mLocation = new Vector3(x, y, z);
        }

        // Moves the location by velocity × seconds.
        public virtual void update(float timeInSeconds)
        {
            Vector3 at = mLocation + mVelocity * timeInSeconds;
            moveTo(at.X, at.Y, at.Z);
        }

        public Color getFlatColor() { return mFlatColor; }
        public void setFlatColor(Color c) { mFlatColor = c; }
        public void setColor1(Color c) { mColor1 = c; }
        public void setColor2(Color c) { mColor2 = c; }
        public void setColor3(Color c) { mColor3 = c; }
        public bool isVisible() { return mVisible; }
        public void setVisible(bool visible) { mVisible = visible; }
        public void setShadeMode(eShadeMode mode) { mShadeMode = mode; }
        public void setFillMode(eFillMode mode) { mFillMode = mode; }

        public void setFillModeSize(int size, int segments)
        {
            mFillModeSize = size;
            mFillModeSegments = segments;
        }

        public void enableBlending(bool on) { mBlending = on; }
        public void enableTexturing(bool on) { mTexturing = on; }
        public void setTextureFileName(string name) { mTextureFileName = name; }

        public virtual void draw(eLevelofDetail lod, UWB_DrawHelper drawHelper)
        {
            if (!mVisible)
                return;
            // Tri-colour shading is drawn in its first colour.
            drawHelper.setColor1(mShadeMode == eShadeMode.eTriColor ? mColor1 : mFlatColor);
            drawHelper.setTexture(mTexturing ? mTextureFileName : null);
            drawPrimitive(drawHelper);
            drawHelper.setTexture(null);
        }

        protected abstract void drawPrimitive(UWB_DrawHelper drawHelper);

        public abstract UWB_BoundingBox getBoundingBox();

        public virtual UWB_BoundingVolume getBoundingVolume(eLevelofDetail lod)
        {
            return getBoundingBox();
        }

        public virtual void collisionResponse(UWB_Primitive collideWith, Vector3 where)
        {
        }
    }
}
