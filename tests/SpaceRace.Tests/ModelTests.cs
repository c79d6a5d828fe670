/*
 * Tests Model directly, without a window, reaching its private bullets, palm nodes, hit counter,
 * spawn timer and stopwatch through Game.Field and Game.SetField. One test runs a single frame
 * with one projectile on the left palm and another outside the world. The other forces the spawn
 * timer fifty times to sample how often a projectile starts.
 */
using System;
using System.IO;
using UWBGL_XNA_Lib13;
using XNA_SceneNode;
using Xunit;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace SpaceRace.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own model.
        /// </summary>
        private Model mModel = new Model();

        private UWB_PrimitiveList Projectiles { get { return Game.Field<UWB_PrimitiveList>(mModel, "mBullets"); } }

        [Fact]
        public void ProjectilesFallPalmHitsAreCountedAndEchoedAndThePalmsTurn()
        {
            UWB_SceneNode left = Game.Field<UWB_SceneNode>(mModel, "mLeftPalmNode");
            UWB_SceneNode right = Game.Field<UWB_SceneNode>(mModel, "mRightPalmNode");
            UWB_BoundingBox palm = new UWB_BoundingBox();
            mModel.GetRootNode().getNodeBounds(left, ref palm, new UWB_XNADrawHelper(), false);
            Vector3 c = palm.getCenter();
            // Centred on the left palm, and one wholly outside the world.
            CPrimitiveArm hit = new CPrimitiveArm(c.X + 0.25f, c.Y, 0);
            Projectiles.append(hit);
            // This projectile is removed during the update, while the one on the palm stays.
            Projectiles.append(new CPrimitiveArm(-30, 0, 0));

            StringWriter echo = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured so the echoed count can be checked, and finally puts it
            // back even if the update throws.
            Console.SetOut(echo);
            try
            {
                // A new stopwatch followed by 20 ms gives the frame a small time step that isn't
                // zero.
                Game.SetField(mModel, "mStopWatch", new UWB_Clock());
                System.Threading.Thread.Sleep(20);
                mModel.updateSimulation();
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(1, Game.Field<int>(mModel, "mHitCount"));
            Assert.Contains("Hit Count = 1", echo.ToString());
            Assert.Same(hit, Projectiles.primitiveAt(0));
            Assert.Equal(1, Projectiles.count());
            Vector3 at = ((UWB_BoundingBox)hit.getBoundingVolume(eLevelofDetail.eHigh)).getCenter();
            Assert.True(at.X < c.X && at.Y < c.Y, "moved left and down");
            // The projectile falls 0.75 units for each unit it moves left.
            Assert.Equal((c.X - at.X) * 0.75f, c.Y - at.Y, 3);
            // In one frame the left palm turns 10 degrees and the right palm −15.
            Assert.Equal(10, left.getXFormInfo().getRotationInDegrees());
            Assert.Equal(-15, right.getXFormInfo().getRotationInDegrees());

            // moveCharacterX shifts the root node along x.
            mModel.moveCharacterX(5);
            Game.AssertNear(new Vector3(5, 0, 0), mModel.GetRootNode().getXFormInfo().getTranslation());
        }

        [Fact]
        public void AboutTwoTriesInFiveStartAProjectileOnTheTopEdge()
        {
            int started = 0;
            for (int i = 0; i < 50; i++)
            {
                // The spawn timer is forced to 0.6 before every update so that each update tries
                // to start a projectile.
                Game.SetField(mModel, "mSecondCounter", 0.6f);
                int before = Projectiles.count();
                mModel.updateSimulation();
                if (Projectiles.count() > before)
                {
                    started++;
                    UWB_BoundingBox box = (UWB_BoundingBox)Projectiles.primitiveAt(before).getBoundingVolume(eLevelofDetail.eHigh);
                    // New projectiles are centred on the top edge at y = 10.
                    Assert.Equal(10, box.getCenter().Y, 1);
                }
            }
            // The wide range allows for randomness around about 20 starts in 50.
            Assert.InRange(started, 5, 35);
        }
    }
}
