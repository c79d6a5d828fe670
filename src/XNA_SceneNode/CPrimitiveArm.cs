/*
 * Makes a falling bullet out of three concentric circles that share one centre and shrink in
 * radius. Model appends these to its bullet list, calls update each frame with the elapsed seconds
 * to move them left and down, and reads getBoundingVolume to count palm hits and to drop bullets
 * that leave the world box.
 */
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XNA_SceneNode
{
    public class CPrimitiveArm : UWB_PrimitiveList 
    {
        private UWB_PrimitiveCircle bullet_top;
        private UWB_PrimitiveCircle bullet_mid;
        private UWB_PrimitiveCircle bullet_lwr;

        //constructor for the head node (for editor)
        public CPrimitiveArm (float x, float y, float z)
        {
            //Default circle
            bullet_top = new UWB_PrimitiveCircle();
            // All three centres sit 0.25 left of the given x, so the circles stay concentric, and
            // update keeps them that way by moving each one to the top circle's location.
            bullet_top.setCenter(x - 0.25f, y, z);
            bullet_top.setRadius(0.45f);          
            bullet_top.setShadeMode(eShadeMode.eTriColor);
            bullet_top.setColor1(new Color(0, 230, 0));
            bullet_top.setColor2(new Color(50, 150, 50, 100));
            bullet_top.setColor3(new Color(0, 0, 0, 100));
            bullet_top.setFillModeSize(0, 12);
            this.append(bullet_top);

            bullet_mid = new UWB_PrimitiveCircle();
            bullet_mid.setCenter(x - 0.25f, y, z);
            bullet_mid.setRadius(0.4f);
            bullet_mid.setShadeMode(eShadeMode.eTriColor);
            bullet_mid.setColor1(new Color(0, 230, 0));
            bullet_mid.setColor2(new Color(50, 150, 50, 100));
            bullet_mid.setColor3(new Color(0, 0, 0, 100));
            bullet_mid.setFillModeSize(0, 12);
            this.append(bullet_mid);

            bullet_lwr = new UWB_PrimitiveCircle();
            bullet_lwr.setCenter(x - 0.25f, y, z);
            bullet_lwr.setRadius(0.35f);
            bullet_lwr.setShadeMode(eShadeMode.eTriColor);
            bullet_lwr.setColor1(new Color(0, 230, 0));
            bullet_lwr.setColor2(new Color(50, 150, 50, 100));
            bullet_lwr.setColor3(new Color(0, 0, 0, 100));
            bullet_lwr.setFillModeSize(0, 12);
            this.append(bullet_lwr);
            

        }

        /// <summary>
        /// The detail argument is ignored; each circle is always drawn at high detail.
        /// </summary>
        public override void draw(eLevelofDetail detail, UWB_DrawHelper drawHelper)
        {
            this.bullet_top.draw(eLevelofDetail.eHigh, drawHelper);
            this.bullet_mid.draw(eLevelofDetail.eHigh, drawHelper);
            this.bullet_lwr.draw(eLevelofDetail.eHigh, drawHelper);
        }


        public override void update(float timeInSeconds)
        {
            // The top circle's location is the shared position, read before any circle is moved.
            Vector3 pos = bullet_top.getLocation();
            float speed = 40.5f, decSpeed = speed * 0.75f;

            // Motion scales with elapsed time: with 0.1 seconds, x drops by 4.05 and y by 3.0375,
            // since decSpeed is 30.375.
            pos.X -= timeInSeconds * speed; //entire speed for x (left) direction
            pos.Y -= timeInSeconds * decSpeed; //decreased speed for y (down) direction

            bullet_top.moveTo(pos.X, pos.Y, pos.Z);
            bullet_mid.moveTo(pos.X, pos.Y, pos.Z);
            bullet_lwr.moveTo(pos.X, pos.Y, pos.Z);
            

        }

        /// <summary>
        /// The top circle has the largest radius, 0.45, so its bounds enclose the two smaller
        /// concentric circles.
        /// </summary>
        public override UWB_BoundingVolume getBoundingVolume(eLevelofDetail detail)
        {
            return bullet_top.getBoundingVolume(detail);
        }


        /// <summary>
        /// Hits leave the bullet unchanged, so it keeps falling through a palm.
        /// </summary>
        public override void collisionResponse(UWB_Primitive collideWith, Vector3 where)
        {

        }




    }
}
