// Stand-in for UWBGL_XNA_Lib13's UWB_PrimitiveLine, which no registry serves: its location is its
// start point, and the end moves with it.
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public class UWB_PrimitiveLine : UWB_Primitive
    {
        private Vector3 mEnd = Vector3.Zero;

        public void setStartPoint(float x, float y, float z)
        {
            mLocation = new Vector3(x, y, z);
        }

        public void setEndPoint(float x, float y, float z)
        {
            mEnd = new Vector3(x, y, z);
        }

        public override void moveTo(float x, float y, float z)
        {
            Vector3 at = new Vector3(x, y, z);
            mEnd = mEnd + (at - mLocation);
            mLocation = at;
        }

        protected override void drawPrimitive(UWB_DrawHelper drawHelper)
        {
            drawHelper.drawLine(mLocation, mEnd);
        }

        public override UWB_BoundingBox getBoundingBox()
        {
            return new UWB_BoundingBox(mLocation, mEnd);
        }
    }
}
