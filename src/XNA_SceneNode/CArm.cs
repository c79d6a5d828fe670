/*
 * Builds an arm scene node from three flat-shaded rectangles: a semi-transparent red body with a
 * yellow strip at each end. It sets the node's pivot at the given point and attaches a CPalm child
 * 4 units to the right. The accessors read and replace the transform of child 0, which is the
 * palm, since the constructor inserts it as the first child.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UWBGL_XNA_Lib13;

namespace XNA_SceneNode
{
    public class CArm : UWB_SceneNode
    {
        public CArm(Vector3 at, string name)
            : base(name)
        {
            // Create Primitive List for Arm with three rectangles
            UWB_PrimitiveList primList = new UWB_PrimitiveList();

            // The body runs from at.X to at.X+3 and from at.Y-1 to at.Y+1; for at=(0,0) the
            // corners are (0,-1) and (3,1).
            Vector3 rs = new Vector3(at.X, at.Y - 1.0f, 0);
            Vector3 re = new Vector3(at.X + 3.0f, at.Y + 1.0f, 0);
            UWB_PrimitiveRectangle prim = new UWB_PrimitiveRectangle();
            prim.setCorners(rs, re);
            // An alpha of 100 out of 255 makes the red body partly see-through.
            prim.setFlatColor(new Color(150, 0, 0, 100));
            prim.setShadeMode(eShadeMode.eFlat);
            primList.append(prim);

            prim = new UWB_PrimitiveRectangle();
            // The left strip covers the body's first 0.5 units, from at.X to at.X+0.5.
            Vector3 rs1 = new Vector3(at.X, at.Y - 1.0f, 0);
            Vector3 re1 = new Vector3(at.X + 0.5f, at.Y + 1.0f, 0);
            prim.setCorners(rs1, re1);
            prim.setFlatColor(new Color(200, 200, 0));
            prim.setShadeMode(eShadeMode.eFlat);
            primList.append(prim);

            prim = new UWB_PrimitiveRectangle();
            // The right strip mirrors the left one over the body's last 0.5 units, from at.X+2.5
            // to at.X+3.
            Vector3 rs2 = new Vector3(at.X + 2.5f, at.Y - 1.0f, 0);
            Vector3 re2 = new Vector3(at.X + 3.0f, at.Y + 1.0f, 0);
            prim.setCorners(rs2, re2);
            prim.setFlatColor(new Color(200, 200, 0));
            prim.setShadeMode(eShadeMode.eFlat);
            primList.append(prim);



            // Setup Primitive
            setPrimitive(primList);

            // Setup Local to Model Xform
            mXFormInfo.setPivot(at);

            // The palm starts at at.X+4, one unit past the body's right edge at at.X+3.
            Vector3 newAt = new Vector3(at.X + 4.0f, at.Y, 0);
            UWB_SceneNode palm = new CPalm(newAt);

            // Parenting Palm to CArm. Both are models
            insertChildNode(palm);
        }

        /// <summary>
        /// Index 0 is the palm only while it stays the first child; inserting another child ahead
        /// of it would make these accessors reach the wrong node.
        /// </summary>
        public UWB_XFormInfo GetPalmXform()
        {
            return mChildNodes.m_Array[0].getXFormInfo();
        }

        public void SetPalmXform(UWB_XFormInfo xf)
        {
            mChildNodes.m_Array[0].setXFormInfo(xf);
        }

        public UWB_SceneNode GetPalmNode()
        {
            return mChildNodes.m_Array[0];
        }
    }
}
