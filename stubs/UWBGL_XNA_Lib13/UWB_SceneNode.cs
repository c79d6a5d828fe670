// Stand-in for UWBGL_XNA_Lib13's UWB_SceneNode, which no registry serves: a node of the scene graph
// with its own transform, a primitive and child nodes. getXFormInfo hands out the node's own live
// transform, not a copy.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UWBGL_XNA_Lib13
{
    public class UWB_SceneNode
    {
        protected string mName;
        protected UWB_XFormInfo mXFormInfo = new UWB_XFormInfo();
        protected UWB_Primitive mPrimitive;
        protected UWB_Array<UWB_SceneNode> mChildNodes = new UWB_Array<UWB_SceneNode>();
        private Vector3 mVelocity = Vector3.Zero;
        private bool mPivotVisible;

        // Radians per second, added to the rotation by moveNodeByVelocity.
        public float angularVel;
        public int damage;

        public UWB_SceneNode()
            : this("SceneNode")
        {
        }

        public UWB_SceneNode(string name)
        {
            mName = name;
        }

        public string getName() { return mName; }
        public UWB_XFormInfo getXFormInfo() { return mXFormInfo; }
        public void setXFormInfo(UWB_XFormInfo info) { mXFormInfo = info; }
        public UWB_Primitive getPrimitive() { return mPrimitive; }
        public void setPrimitive(UWB_Primitive p) { mPrimitive = p; }
        public Vector3 getVelocity() { return mVelocity; }
        public void setVelocity(Vector3 v) { mVelocity = v; }
        public bool isPivotVisible() { return mPivotVisible; }
        public void setPivotVisible(bool visible) { mPivotVisible = visible; }

        public void insertChildNode(UWB_SceneNode child) { mChildNodes.append(child); }
        public int numChildren() { return mChildNodes.count(); }
        public UWB_SceneNode getChildNode(int index) { return mChildNodes.getItem(index); }

        // Adds velocity × seconds to the translation and angularVel × seconds to the rotation.
        public void moveNodeByVelocity(float seconds)
        {
            mXFormInfo.setTranslation(mXFormInfo.getTranslation() + mVelocity * seconds);
            mXFormInfo.setRotationRadians(mXFormInfo.getRotationInRadians() + angularVel * seconds);
        }

        public void draw(eLevelofDetail lod, UWB_DrawHelper drawHelper)
        {
            drawHelper.pushModelTransform();
            mXFormInfo.setupModelStack(drawHelper);
            if (mPrimitive != null)
                mPrimitive.draw(lod, drawHelper);
            for (int i = 0; i < mChildNodes.count(); i++)
                mChildNodes.getItem(i).draw(lod, drawHelper);
            if (mPivotVisible)
            {
                drawHelper.setColor1(new Color(255, 255, 0));
                drawHelper.drawPoint(mXFormInfo.getPivot(), 8);
            }
            drawHelper.popModelTransform();
        }

        // Adds to box the world bounds of node's primitive, when node is this one or under it, and
        // with withChildren those of node's own children too. The transforms are accumulated from
        // the helper's current model transform.
        public void getNodeBounds(UWB_SceneNode node, ref UWB_BoundingBox box, UWB_DrawHelper drawHelper, bool withChildren)
        {
            drawHelper.pushModelTransform();
            mXFormInfo.setupModelStack(drawHelper);
            UWB_BoundingBox local = (node == this && mPrimitive != null) ? mPrimitive.getBoundingBox() : null;
            if (local != null)
            {
                Vector3 min = local.getMin(), max = local.getMax();
                foreach (Vector3 corner in new Vector3[] { min, max, new Vector3(min.X, max.Y, 0), new Vector3(max.X, min.Y, 0) })
                {
                    Vector3 p = corner;
                    drawHelper.transformPoint(ref p);
                    box.add(p);
                }
            }
            for (int i = 0; i < mChildNodes.count(); i++)
            {
                UWB_SceneNode child = mChildNodes.getItem(i);
                if (node != this)
                    child.getNodeBounds(node, ref box, drawHelper, withChildren);
                else if (withChildren)
                    child.getNodeBounds(child, ref box, drawHelper, true);
            }
            drawHelper.popModelTransform();
        }
    }
}
