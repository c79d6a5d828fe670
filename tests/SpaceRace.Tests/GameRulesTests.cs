/*
 * Exercises the space-race rules one frame at a time. Each test starts from the game Game.Fresh
 * sets up, holds keys with Game.Press, advances one frame with Game.Step, releases the keys, and
 * then checks the hull, gun, bullets, asteroids and the model's score, clock and counters.
 * Positions are compared with Game.AssertNear rather than exact equality. Fire rate, drift and the
 * countdown follow elapsed wall-clock time, so several tests sleep the thread between steps and
 * give their bounds room for scheduling delays.
 */
using System;
using System.Threading;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using Xunit;
using Race = XNA_SceneNode.SpaceRace;

namespace SpaceRace.Tests
{
    public class GameRulesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one and every test
        /// starts from Game.Fresh's state.
        /// </summary>
        public GameRulesTests()
        {
            Game.Fresh();
        }

        [Fact]
        public void WasdMoveTheHullHalfAUnitAFrameAndTurnIt()
        {
            // Each key is held for exactly one frame, and the expected positions build on each
            // other from the start at (10, 5): W adds 0.5 to y, D adds 0.5 to x, S takes 0.5 off y
            // and A takes 0.5 off x, ending back at the start.
            int[] keys = { Game.W, Game.D, Game.S, Game.A };
            Vector3[] at = { new Vector3(10, 5.5f, 0), new Vector3(10.5f, 5.5f, 0), new Vector3(10.5f, 5, 0), new Vector3(10, 5, 0) };
            // The facing each key leaves: up is 0 degrees, right is -90, down is 180 and left is
            // 90.
            float[] facing = { 0, -90, 180, 90 };
            for (int i = 0; i < keys.Length; i++)
            {
                Game.Press(keys[i]);
                Game.Step();
                // Releasing inside the loop keeps a single direction held on each frame.
                Game.Release(keys[i]);
                Game.AssertNear(at[i], Game.HullAt);
                Assert.Equal(facing[i], Game.Hull.getXFormInfo().getRotationInDegrees());
            }
        }

        [Fact]
        public void WallsPushTheHullBackOutButNotTheHiddenDockWall()
        {
            // The hull starts at x = 3.6, and A moves it 0.5 left to 3.1, so ending at 3.5 shows
            // the wall pushed it back out.
            Game.Hull.getXFormInfo().setTranslation(new Vector3(3.6f, 20, 0));
            Game.Press(Game.A);
            Game.Step();
            Game.Release(Game.A);
            // The left wall's centre is at x = -2.5, so the hull stays 6 from it.
            Game.AssertNear(new Vector3(3.5f, 20, 0), Game.HullAt);

            // K puts the hull inside the hidden last wall, which the hull never collides with.
            Game.Press(Game.K);
            Game.Step();
            Game.Release(Game.K);
            // The hull is exactly where K put it, so no wall pushed it out on that frame.
            Game.AssertNear(new Vector3(139, 150, 0), Game.HullAt);
        }

        [Fact]
        public void ArrowsTurnTheGunWithinAQuarterTurn()
        {
            Game.Press(Game.Left);
            Game.Step();
            // Left turns the gun base 0.15 radians a frame, so 21 frames would give 3.15; the
            // result is held at pi/2 instead. Right then runs for 30 frames, which would reach
            // about -2.93, and that is held at -pi/2.
            Assert.Equal(0.15f, Game.GunBase.getXFormInfo().getRotationInRadians(), 3);
            for (int i = 0; i < 20; i++)
                Game.Step();
            Game.Release(Game.Left);
            Assert.Equal(Math.PI / 2, Game.GunBase.getXFormInfo().getRotationInRadians(), 3);

            Game.Press(Game.Right);
            for (int i = 0; i < 30; i++)
                Game.Step();
            Game.Release(Game.Right);
            Assert.Equal(-Math.PI / 2, Game.GunBase.getXFormInfo().getRotationInRadians(), 3);
        }

        [Fact]
        public void SpaceFiresFromTheMuzzleAtTheEasyRate()
        {
            // The sleep lets the fire delay run out after the fresh start, so the first press is
            // allowed to shoot.
            Thread.Sleep(200);
            Game.Press(Game.Space);
            Game.Step();
            Assert.Equal(1, Game.Bullets.count());
            // Each shot costs one point.
            Assert.Equal(-1, Game.Model.Score);
            // The muzzle is 6 up the gun base, at the hull's 0.7 scale.
            Game.AssertNear(new Vector3(10, 9.2f, 0), Game.Bullets.primitiveAt(0).getLocation());
            // At rotation 0 the gun points up, so the bullet flies straight along +y.
            Game.AssertNear(new Vector3(0, 16.8f, 0), Game.Bullets.primitiveAt(0).getVelocity());

            // A frame straight after the first shot adds nothing because the easy interval hasn't
            // passed. After 200 ms more, the held key fires again.
            Game.Step();
            Assert.Equal(1, Game.Bullets.count());
            Thread.Sleep(200);
            Game.Step();
            Game.Release(Game.Space);
            Assert.Equal(2, Game.Bullets.count());
        }

        [Fact]
        public void HardFiresAtMostEveryFourTenthsOfASecond()
        {
            // On Hard, 200 ms after a shot is too soon, while 450 ms is enough, so the interval
            // lies between the two.
            Game.Model.gameDifficulty = Race.Difficulty.Hard;
            Thread.Sleep(450);
            Game.Press(Game.Space);
            Game.Step();
            Thread.Sleep(200);
            Game.Step();
            Assert.Equal(1, Game.Bullets.count());
            Thread.Sleep(250);
            Game.Step();
            Game.Release(Game.Space);
            Assert.Equal(2, Game.Bullets.count());
        }

        [Fact]
        public void ABulletInsideAWallIsRemoved()
        {
            // Facing right, the muzzle lands inside the wall from (18, 0) to (22, 40).
            Game.Hull.getXFormInfo().setTranslation(new Vector3(13.4f, 30, 0));
            Thread.Sleep(200);
            // In the same frame, D turns the hull right and moves it 0.5 to x = 13.9, so the
            // muzzle lands at 13.9 + 4.2 = 18.1.
            Game.Press(Game.D);
            Game.Press(Game.Space);
            Game.Step();
            Game.Release(Game.Space);
            Game.Release(Game.D);
            // The shot is still paid for, but the bullet is dropped in the frame it appears.
            Assert.Equal(-1, Game.Model.Score);
            Assert.Equal(0, Game.Bullets.count());
        }

        [Fact]
        public void FiveHitsBreakAnAsteroidIntoDebrisThatClearsAfterEightSeconds()
        {
            // An asteroid of size 2.5 sits just above the muzzle at (10, 9.2), with no velocity.
            Game.PlaceAsteroid(0, new Vector3(10, 11.5f, 0), 2.5f, Vector3.Zero);
            // The expected running score after each step, where every step also pays one point for
            // the shot it fires.
            int[] scores = { 24, 23, 72, 71, 220 };
            Game.Press(Game.Space);
            foreach (int score in scores)
            {
                // 160 ms is past the easy interval, so each step fires a new bullet.
                Thread.Sleep(160);
                Game.Step();
                Assert.Equal(score, Game.Model.Score);
            }
            Game.Release(Game.Space);
            // Breaking leaves 30 debris pieces, and one frame later one asteroid fewer is counted.
            Assert.Equal(30, Game.Explosion.count());
            Game.Step();
            Assert.Equal(13, Game.Model.AsteroidsLeft);

            // With the private timer at 7.9, one short frame keeps it under eight seconds and the
            // debris stays. Set to 8.0, it is cleared.
            Game.SetField(Game.Model, "mExplosionCounter", 7.9f);
            Game.Step();
            Assert.Equal(30, Game.Explosion.count());
            Game.SetField(Game.Model, "mExplosionCounter", 8.0f);
            Game.Step();
            Assert.Equal(0, Game.Explosion.count());
        }

        [Fact]
        public void ShiftTeleportsFortyUnitsTheWayTheHullFaces()
        {
            // The hull's first primitive shows the teleport through its alpha.
            UWB_PrimitiveList hull = (UWB_PrimitiveList)Game.Hull.getPrimitive();
            Game.Press(Game.Shift);
            Game.Step();
            Game.Release(Game.Shift);
            // A teleport costs 50 points and one of the three teleports, and the hull turns
            // translucent while it is under way.
            Assert.Equal(-50, Game.Model.Score);
            Assert.Equal(2, Game.Model.TeleportsLeft);
            Assert.True(hull.primitiveAt(0).getFlatColor().A < 255);

            // 100 frames finish the jump. From (10, 5) facing up, forty units lands at (10, 45),
            // the hull is opaque again and no second teleport is spent.
            for (int i = 0; i < 100; i++)
                Game.Step();
            Game.AssertNear(new Vector3(10, 45, 0), Game.HullAt);
            Assert.Equal(255, hull.primitiveAt(0).getFlatColor().A);
            Assert.Equal(2, Game.Model.TeleportsLeft);
        }

        [Fact]
        public void AsteroidsDriftAndBounceOffWallsAndEachOther()
        {
            // The arguments are asteroid index, position, size and velocity.
            UWB_SceneNode drifter = Game.PlaceAsteroid(2, new Vector3(150, 70, 0), 1, new Vector3(-8, 4, 0));
            UWB_SceneNode low = Game.PlaceAsteroid(3, new Vector3(150, 1.5f, 0), 2, new Vector3(0, -8, 0));
            UWB_SceneNode left = Game.PlaceAsteroid(0, new Vector3(153, 40, 0), 2.5f, new Vector3(4, 0, 0));
            UWB_SceneNode right = Game.PlaceAsteroid(1, new Vector3(157, 40, 0), 2.5f, new Vector3(-4, 0, 0));
            // Sleeping first gives this frame a time step big enough to measure.
            Thread.Sleep(100);
            Game.Step();

            Vector3 moved = drifter.getXFormInfo().getTranslation() - new Vector3(150, 70, 0);
            // Displacement divided by velocity is the frame's time in seconds, which after a 100
            // ms sleep should be at least about 0.09. Equal x and y ratios show the asteroid moved
            // along its velocity (-8, 4).
            Assert.InRange(moved.X / drifter.getVelocity().X, 0.09f, 0.5f);
            Assert.Equal(moved.Y / 4, moved.X / -8, 3);
            // The bottom wall's centre is at y = -2.5: the asteroid is put radius + 2.6 above it.
            Assert.Equal(8, low.getVelocity().Y);
            // The bounce flips the downward speed to +8 and lifts the asteroid to at least -2.5 +
            // 2 + 2.6 = 2.1.
            Assert.True(low.getXFormInfo().getTranslation().Y > 2.1f);
            // The two size-2.5 asteroids have centres 4 apart, so they overlap, and the collision
            // swaps their velocities.
            Game.AssertNear(new Vector3(-4, 0, 0), left.getVelocity());
            Game.AssertNear(new Vector3(4, 0, 0), right.getVelocity());
        }

        [Fact]
        public void TouchingAnAsteroidRestartsTheGame()
        {
            // After one frame of D, the hull sits at (10.5, 5) facing right. The asteroid is then
            // placed 5 above it.
            Game.Press(Game.D);
            Game.Step();
            Game.Release(Game.D);
            // These values are changed first so the restart's reset can be seen.
            Game.Model.Score = 99;
            Game.Model.TeleportsLeft = 1;
            Game.Model.SecondsLeft = 50;
            Game.PlaceAsteroid(0, new Vector3(10.5f, 10, 0), 2, Vector3.Zero);
            Game.Step();

            // The restart brings back the starting score, 180 seconds, 3 teleports, 14 asteroids
            // and the hull's start position.
            Assert.Equal(0, Game.Model.Score);
            Assert.Equal(180, Game.Model.SecondsLeft);
            Assert.Equal(3, Game.Model.TeleportsLeft);
            Assert.Equal(14, Game.Asteroids.count());
            Game.AssertNear(new Vector3(10, 5, 0), Game.HullAt);
        }

        [Theory]
        [InlineData(-5)]
        [InlineData(5)]
        public void ReachingABarEndDocksAndTheHullRidesTheSpaceportFromThere(float end)
        {
            // An end of a bar well away from the walls.
            UWB_SceneNode ship = null, bar = null;
            Vector3 at = Vector3.Zero;
            // Searches the five spaceport ships for one whose bar end, in world coordinates, lies
            // inside the box x 148–193, y 110–149.
            for (int i = 0; i < 5 && ship == null; i++)
            {
                UWB_SceneNode s = Game.Spaceport.getChildNode(i), b = s.getChildNode(0);
                Vector3 p = Game.World(new Vector3(end, 0, 0), Game.Spaceport, s, b);
                if (p.X > 148 && p.X < 193 && p.Y > 110 && p.Y < 149)
                {
                    ship = s;
                    bar = b;
                    // The hull is put one unit to the right of that end.
                    at = p + new Vector3(1, 0, 0);
                }
            }
            Assert.NotNull(ship);
            Game.Hull.getXFormInfo().setTranslation(at);
            Game.Step();

            Assert.Equal(XNA_SceneNode.SpaceRace.GamePlay.Over, Game.Model.GameOver);
            // Docking ends the game and awards five points per second left.
            Assert.Equal(Game.Model.SecondsLeft * 5, Game.Model.Score);
            UWB_SceneNode hullRef2 = Game.HullRef.getChildNode(0);
            // Seen through HullRef, its child and the hull, the docked hull is still at the point
            // where it docked.
            Game.AssertNear(at, Game.World(Vector3.Zero, Game.HullRef, hullRef2, Game.Hull));

            // The keys no longer act (D would turn the hull), and the hull turns with the spaceport.
            // Its translation is now an offset on the bar, near the world's origin, which the walls
            // and an asteroid there no longer reach.
            Vector3 docked = Game.HullAt;
            // An asteroid is placed on the hull's new local translation, which is no longer its
            // world position.
            Game.PlaceAsteroid(0, docked, 1, Vector3.Zero);
            Game.Press(Game.D);
            // The sleep gives the spaceport time to turn during the frame.
            Thread.Sleep(100);
            Game.Step();
            Game.Release(Game.D);
            Assert.Equal(0, Game.Hull.getXFormInfo().getRotationInDegrees());
            Game.AssertNear(docked, Game.HullAt);
            // The local translation is unchanged, yet the world position has moved, so the hull is
            // carried by the spaceport.
            Assert.True((Game.World(Vector3.Zero, Game.HullRef, hullRef2, Game.Hull) - at).Length() > 0.1f);
        }

        [Fact]
        public void TheClockCountsDownAndPausesTheGameAtZero()
        {
            // After a step that follows 1.1 s of real time, the clock reads 178, down from the
            // start of 180.
            Thread.Sleep(1100);
            Game.Step();
            Assert.Equal(178, Game.Model.SecondsLeft);

            // The clock hitting zero switches the state to Pause on the next step.
            Game.Model.SecondsLeft = 0;
            Game.Step();
            Assert.Equal(Race.GameState.Pause, Game.Model.gameGameState);

            // While paused nothing moves and no time is taken off, nor on the frame that resumes.
            Game.Model.SecondsLeft = 100;
            Vector3 asteroid = Game.Asteroids.getItem(0).getXFormInfo().getTranslation();
            Thread.Sleep(300);
            Game.Step();
            Game.Model.gameGameState = Race.GameState.Play;
            Thread.Sleep(300);
            Game.Step();
            Assert.Equal(100, Game.Model.SecondsLeft);
            Game.AssertNear(asteroid, Game.Asteroids.getItem(0).getXFormInfo().getTranslation(), 0.1f);
        }
    }
}
