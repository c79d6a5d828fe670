// Stand-in for UWBGL_XNA_Lib13's UWB_XFormInfo, which no registry serves: a node's translation, scale,
// rotation and pivot. Rotation and scale turn about the pivot; positive angles turn counter-clockwise
// with Y up. The angle is kept in degrees, so a degree value reads back as it was set.
using System;
using Microsoft.Xna.Framework;

namespace UWBGL_XNA_Lib13
{
    public class UWB_XFormInfo
    {
        private Vector3 mTranslation = Vector3.Zero;
        private Vector3 mScale = new Vector3(1, 1, 1);
        private float mRotationDegrees;
        private Vector3 mPivot = Vector3.Zero;

        public Vector3 getTranslation() { return mTranslation; }
        public void setTranslation(Vector3 t) { mTranslation = t; }
        public Vector3 getScale() { return mScale; }
        public void setScale(Vector3 s) { mScale = s; }
        public Vector3 getPivot() { return mPivot; }
        public void setPivot(Vector3 p) { mPivot = p; }

        public float getRotationInDegrees() { return mRotationDegrees; }
        public void setRotationDegrees(float degrees) { mRotationDegrees = degrees; }

        public float getRotationInRadians()
        {
            return (float)(mRotationDegrees * Math.PI / 180.0);
        }

        public void setRotationRadians(float radians)
        {
            mRotationDegrees = (float)(radians * 180.0 / Math.PI);
        }

        // Applies this transform on top of the helper's current model transform:
        // translate, then about the pivot rotate and scale.
        public void setupModelStack(UWB_DrawHelper helper)
        {
            UWB_Xform2D local = UWB_Xform2D.Translation(mTranslation.X + mPivot.X, mTranslation.Y + mPivot.Y)
                .Times(UWB_Xform2D.Rotation(getRotationInRadians()))
                .Times(UWB_Xform2D.Scaling(mScale.X, mScale.Y))
                .Times(UWB_Xform2D.Translation(-mPivot.X, -mPivot.Y));
            helper.multiplyModelTransform(local);
        }
    }

    // A 2D affine transform: x' = a x + c y + e, y' = b x + d y + f.
    internal struct UWB_Xform2D
    {
        public float a, b, c, d, e, f;

        public static readonly UWB_Xform2D Identity = new UWB_Xform2D { a = 1, d = 1 };

        public static UWB_Xform2D Translation(float x, float y)
        {
            return new UWB_Xform2D { a = 1, d = 1, e = x, f = y };
        }

        public static UWB_Xform2D Rotation(float radians)
        {
            float cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
            return new UWB_Xform2D { a = cos, b = sin, c = -sin, d = cos };
        }

        public static UWB_Xform2D Scaling(float x, float y)
        {
            return new UWB_Xform2D { a = x, d = y };
        }

        // The product this × inner: the result maps p to this(inner(p)).
        public UWB_Xform2D Times(UWB_Xform2D inner)
        {
            return new UWB_Xform2D
            {
                a = a * inner.a + c * inner.b,
                b = b * inner.a + d * inner.b,
                c = a * inner.c + c * inner.d,
                d = b * inner.c + d * inner.d,
                e = a * inner.e + c * inner.f + e,
                f = b * inner.e + d * inner.f + f
            };
        }

        public Vector3 Apply(Vector3 p)
        {
            return new Vector3(a * p.X + c * p.Y + e, b * p.X + d * p.Y + f, p.Z);
        }
    }
}
