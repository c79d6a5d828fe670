// Stand-in for UWBGL_XNA_Lib13's UWB_PrimitiveCircle, which no registry serves: its location is its
// centre.
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public class UWB_PrimitiveCircle : UWB_Primitive
    {
        private float mRadius = 1;

        public void setCenter(Vector3 c) { mLocation = c; }
        public void setCenter(float x, float y, float z) { mLocation = new Vector3(x, y, z); }
        public float getRadius() { return mRadius; }
        public void setRadius(float r) { mRadius = r; }

        protected override void drawPrimitive(UWB_DrawHelper drawHelper)
        {
            drawHelper.drawCircle(mLocation, mRadius);
        }

        public override UWB_BoundingBox getBoundingBox()
        {
            Vector3 r = new Vector3(mRadius, mRadius, 0);
            return new UWB_BoundingBox(mLocation - r, mLocation + r);
        }
    }
}
