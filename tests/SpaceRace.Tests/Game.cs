using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using UWBGL_XNA_Lib13;
using XNA_SceneNode;
using Xunit;

// The game and its window are one program-wide model, as Program holds it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpaceRace.Tests
{
    /// <summary>
    /// Drives the program's own model the way the program does: keys go through the message loop's
    /// filters as WM_KEYDOWN and WM_KEYUP, and each Step is one frame of updateSimulation.
    /// </summary>
    static class Game
    {
        public const int W = 87, A = 65, S = 83, D = 68, K = 75, Space = 32, Shift = 16, Left = 37, Right = 39;

        public static XNA_SceneNode.SpaceRace Model { get { return Program.getModel(); } }

        public static UWB_SceneNode Root { get { return Model.GetRootNode(); } }
        public static UWB_SceneNode Spaceport { get { return Root.getChildNode(1); } }
        public static UWB_SceneNode HullRef { get { return Root.getChildNode(2); } }
        public static UWB_SceneNode Hull { get { return HullRef.getChildNode(0).getChildNode(0); } }
        public static UWB_SceneNode GunBase { get { return Hull.getChildNode(0); } }
        public static Vector3 HullAt { get { return Hull.getXFormInfo().getTranslation(); } }

        public static UWB_PrimitiveList Bullets { get { return Field<UWB_PrimitiveList>(Model, "mBullets"); } }
        public static UWB_PrimitiveList Explosion { get { return Field<UWB_PrimitiveList>(Model, "explosion"); } }
        public static UWB_Array<UWB_SceneNode> Asteroids { get { return Field<UWB_Array<UWB_SceneNode>>(Model, "asteroids"); } }

        // A new game in play on Easy, no key held, the hull and gun facing up, and the clock
        // started now.
        public static void Fresh()
        {
            foreach (int key in new[] { W, A, S, D, K, Space, Shift, Left, Right })
                Release(key);
            Model.resetGame();
            Model.gameGameState = XNA_SceneNode.SpaceRace.GameState.Play;
            Model.gameDifficulty = XNA_SceneNode.SpaceRace.Difficulty.Easy;
            Hull.getXFormInfo().setRotationDegrees(0);
            GunBase.getXFormInfo().setRotationDegrees(0);
            Model.StopWatch = new UWB_Clock();
            Step();
        }

        public static void Step()
        {
            Model.updateSimulation();
        }

        public static void Press(int key) { Send(0x100, key); }
        public static void Release(int key) { Send(0x101, key); }

        private static void Send(int msg, int key)
        {
            // The keyboard starts listening the first time the game reads it.
            Microsoft.Xna.Framework.Input.Keyboard.GetState();
            Message m = Message.Create(IntPtr.Zero, msg, (IntPtr)key, IntPtr.Zero);
            Application.FilterMessage(ref m);
        }

        // An asteroid made to stand still at 'at' with the given radius.
        public static UWB_SceneNode PlaceAsteroid(int index, Vector3 at, float radius, Vector3 velocity)
        {
            UWB_SceneNode asteroid = Asteroids.getItem(index);
            asteroid.getXFormInfo().setTranslation(at);
            asteroid.setVelocity(velocity);
            ((UWB_PrimitiveCircle)asteroid.getPrimitive()).setRadius(radius);
            return asteroid;
        }

        // Where a point of a node's space lands in the world, through its parents' transforms.
        public static Vector3 World(Vector3 p, params UWB_SceneNode[] path)
        {
            UWB_XNADrawHelper helper = new UWB_XNADrawHelper();
            foreach (UWB_SceneNode node in path)
                node.getXFormInfo().setupModelStack(helper);
            helper.transformPoint(ref p);
            return p;
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        // Lets the message loop run, and the window's timer tick, for a while.
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        // What the screen shows of a control.
        public static Bitmap Screen(Control c)
        {
            Bitmap shot = new Bitmap(c.Width, c.Height);
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(c.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, c.Size);
            return shot;
        }

        public static int Count(Bitmap shot, System.Drawing.Color colour)
        {
            int n = 0;
            for (int x = 0; x < shot.Width; x++)
                for (int y = 0; y < shot.Height; y++)
                    if (shot.GetPixel(x, y).ToArgb() == colour.ToArgb())
                        n++;
            return n;
        }

        public static void AssertNear(Vector3 expected, Vector3 actual, float within = 0.01f)
        {
            Assert.True((expected - actual).Length() < within, "expected " + expected + " but was " + actual);
        }
    }
}
