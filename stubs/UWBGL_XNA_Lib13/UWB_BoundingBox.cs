// Stand-in for UWBGL_XNA_Lib13's bounding volumes, which no registry serves. Every volume here is an
// axis-aligned box.
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public abstract class UWB_BoundingVolume
    {
        public abstract bool intersects(UWB_BoundingVolume other);
    }

    public class UWB_BoundingBox : UWB_BoundingVolume
    {
        private Vector3 mMin;
        private Vector3 mMax;
        private bool mEmpty;

        // An empty box; the first point added makes it that point.
        public UWB_BoundingBox()
        {
            mEmpty = true;
        }

        public UWB_BoundingBox(Vector3 a, Vector3 b)
        {
            mEmpty = true;
            add(a);
            add(b);
        }

        internal void add(Vector3 p)
        {
            if (mEmpty)
            {
                mMin = p;
                mMax = p;
                mEmpty = false;
                return;
            }
            mMin = new Vector3(System.Math.Min(mMin.X, p.X), System.Math.Min(mMin.Y, p.Y), System.Math.Min(mMin.Z, p.Z));
            mMax = new Vector3(System.Math.Max(mMax.X, p.X), System.Math.Max(mMax.Y, p.Y), System.Math.Max(mMax.Z, p.Z));
        }

        internal void add(UWB_BoundingBox other)
        {
            if (other == null || other.mEmpty)
                return;
            add(other.mMin);
            add(other.mMax);
        }

        public Vector3 getMin() { return mMin; }
        public Vector3 getMax() { return mMax; }
        public float width() { return mMax.X - mMin.X; }
        public float height() { return mMax.Y - mMin.Y; }

        public Vector3 getCenter()
        {
            return (mMin + mMax) * 0.5f;
        }

        public bool containsPoint(Vector3 p)
        {
            return !mEmpty && p.X >= mMin.X && p.X <= mMax.X && p.Y >= mMin.Y && p.Y <= mMax.Y;
        }

        public override bool intersects(UWB_BoundingVolume other)
        {
            UWB_BoundingBox box = other as UWB_BoundingBox;
            if (box == null || mEmpty || box.mEmpty)
                return false;
            return mMin.X <= box.mMax.X && box.mMin.X <= mMax.X &&
                   mMin.Y <= box.mMax.Y && box.mMin.Y <= mMax.Y;
        }
    }
}
