// Stand-in for UWBGL_XNA_Lib13's UWB_PrimitiveList, which no registry serves: a primitive that holds
// others; drawing and updating reach every member.
using System.Collections.Generic;

namespace UWBGL_XNA_Lib13
{
    public class UWB_PrimitiveList : UWB_Primitive
    {
        private List<UWB_Primitive> mList = new List<UWB_Primitive>();

        public void append(UWB_Primitive p) { mList.Add(p); }
        public int count() { return mList.Count; }

        public UWB_Primitive primitiveAt(int index)
        {
            return mList[index];
        }

        // Later primitives move down one place.
        public void deletePrimitiveAt(int index)
        {
            mList.RemoveAt(index);
        }

        public void deleteAll() { mList.Clear(); }

        public override void draw(eLevelofDetail lod, UWB_DrawHelper drawHelper)
        {
            if (!isVisible())
                return;
            foreach (UWB_Primitive p in mList.ToArray())
                p.draw(lod, drawHelper);
        }

        public override void update(float timeInSeconds)
        {
            foreach (UWB_Primitive p in mList.ToArray())
                p.update(timeInSeconds);
        }

        protected override void drawPrimitive(UWB_DrawHelper drawHelper)
        {
        }

        // The box around every member; null when the list is empty.
        public override UWB_BoundingBox getBoundingBox()
        {
            if (mList.Count == 0)
                return null;
            UWB_BoundingBox box = new UWB_BoundingBox();
            foreach (UWB_Primitive p in mList)
                box.add(p.getBoundingBox());
            return box;
        }
    }
}
