// Stand-in for UWBGL_XNA_Lib13's UWB_PrimitivePoint, which no registry serves: a point drawn as a
// square of its size in pixels.
namespace UWBGL_XNA_Lib13
{
    public class UWB_PrimitivePoint : UWB_Primitive
    {
        private float mPointSize = 1;

        public void setLocation(float x, float y, float z)
        {
            mLocation = new Microsoft.Xna.Framework.Vector3(x, y, z);
        }

        public void setPointSize(float size) { mPointSize = size; }

        protected override void drawPrimitive(UWB_DrawHelper drawHelper)
        {
            drawHelper.drawPoint(mLocation, mPointSize);
        }

        public override UWB_BoundingBox getBoundingBox()
        {
            return new UWB_BoundingBox(mLocation, mLocation);
        }
    }
}
