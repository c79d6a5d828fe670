/*
 * Builds a scene node named Palm whose primitive list holds a translucent green circle of radius 1
 * centred on the given point and a black rectangle to its right, with the node's pivot one unit
 * left of that point.
 */
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_SceneNode
{
    public class CPalm : UWB_SceneNode
    {
        public CPalm(Vector3 at)
        {
            mName = "Palm";
            UWB_PrimitiveList prim = new UWB_PrimitiveList();

            // Make the palm
            UWB_PrimitiveCircle basic = new UWB_PrimitiveCircle();
            basic.setCenter(at);                       
            basic.setRadius(1.0f);
            basic.setFlatColor(new Color(0, 150, 0, 100));
            basic.setShadeMode(eShadeMode.eFlat);
            prim.append(basic);

            // Make a fingie
            UWB_PrimitiveRectangle fing = new UWB_PrimitiveRectangle();
            // The finger spans at.X+0.5 to at.X+1.0 and at.Y-0.5 to at.Y+0.5, so for at=(0,0) it
            // runs from (0.5,-0.5) to (1,0.5) and overlaps the circle's right edge; z is 0
            // whatever at.Z is.
            Vector3 f1 = new Vector3(at.X + 0.5f, at.Y - 0.5f, 0);
            Vector3 f2 = new Vector3(at.X + 1.0f, at.Y + 0.5f, 0);
            fing.setCorners(f1, f2);
            fing.setFlatColor(new Color(0, 0, 0));
            fing.setShadeMode(eShadeMode.eFlat);                       
            prim.append(fing);

            // set the Child's Primitive create above
            this.setPrimitive(prim);
            mXFormInfo.setPivot(new Vector3(at.X - 1.0f, at.Y, 0));

        }

    }
}
