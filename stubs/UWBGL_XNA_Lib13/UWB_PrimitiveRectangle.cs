// Stand-in for UWBGL_XNA_Lib13's UWB_PrimitiveRectangle, which no registry serves: its location is
// its centre, so moveTo centres it there.
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public class UWB_PrimitiveRectangle : UWB_Primitive
    {
        private Vector3 mHalfSize = Vector3.Zero;

        // The corners may come in any order.
        public void setCorners(Vector3 a, Vector3 b)
        {
            UWB_BoundingBox box = new UWB_BoundingBox(a, b);
            mLocation = box.getCenter();
            mHalfSize = (box.getMax() - box.getMin()) * 0.5f;
        }

        protected override void drawPrimitive(UWB_DrawHelper drawHelper)
        {
            drawHelper.drawRectangle(mLocation - mHalfSize, mLocation + mHalfSize);
        }

        public override UWB_BoundingBox getBoundingBox()
        {
            return new UWB_BoundingBox(mLocation - mHalfSize, mLocation + mHalfSize);
        }
    }
}
