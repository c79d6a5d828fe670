using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;

namespace XNA_SceneNode
{
    /// <summary>
    /// A bullet: a small circle that starts at the gun's muzzle and moves by its velocity in update.
    /// </summary>
    public class CBall : UWB_PrimitiveCircle
    {
        public CBall(Vector3 at)
        {
            setCenter(at);
            setRadius(0.5f);
        }
    }
}
