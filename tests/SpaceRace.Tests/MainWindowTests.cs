/*
 * Runs the program's main window, XNA_Test, against a fresh game. WindowTest opens and runs the
 * window before each test and closes it afterwards, and Find looks up its controls by name. The
 * tests act like a user: keys go through Game.Press and the pump, buttons through PerformClick,
 * and mouse events are raised on the overview by reflection. They then read back the camera frame,
 * the main view's world window, screen pixels and labels from private fields and the model.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;
using XNA_SceneNode;
using Xunit;
using Race = XNA_SceneNode.SpaceRace;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace SpaceRace.Tests
{
    /// <summary>
    /// A new game in the program's main window, shown and ticking.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        /// <summary>
        /// The window under test. A test may replace it, and Dispose closes whichever window is
        /// current.
        /// </summary>
        protected XNA_Test mWindow;

        protected WindowTest()
        {
            Game.Fresh();
            mWindow = new XNA_Test();
            mWindow.Show();
            // Runs the shown window for a short while so it draws and its timer ticks before the
            // test looks.
            Game.Pump(200);
        }

        public void Dispose()
        {
            mWindow.Close();
            mWindow.Dispose();
        }

        protected T Find<T>(string name) where T : Control
        {
            // The window's own controls first: the scene-tree editor has a Reset button too.
            Control[] found = mWindow.Controls.Find(name, false);
            // Falls back to a search of nested controls, and throws if no control has the name.
            return (T)(found.Length > 0 ? found[0] : mWindow.Controls.Find(name, true)[0]);
        }
    }

    public class MainWindowTests : WindowTest
    {
        private UWB_BoundingBox Camera
        {
            // Read from the private mOverview field on each use, so it always reflects the latest
            // camera.
            get { return Game.Field<DrawAndMouseHandler>(mWindow, "mOverview").getCamera(); }
        }

        private void Mouse(string method, MouseButtons button, int x, int y)
        {
            // Calls Control's protected OnMouseDown or OnMouseMove on the overview through
            // reflection, so its handlers run as they would for a real single click with no wheel
            // movement.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Find<Control>("overviewPlaceHolder"), new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void TheWindowOpensAndItsTimerRunsTheGameAsProgramMainDoes()
        {
            // The window WindowTest built is closed, and a new one runs under Application.Run. The
            // timer closes it after 1.2 s, which ends Run.
            mWindow.Close();
            Vector3 asteroid = Game.Asteroids.getItem(0).getXFormInfo().getTranslation();
            mWindow = new XNA_Test();
            Timer close = new Timer { Interval = 1200 };
            close.Tick += delegate { close.Stop(); mWindow.Close(); };
            close.Start();
            Application.Run(mWindow);

            // The clock went down and the asteroid moved, so the window's own timer stepped the
            // game.
            Assert.True(Game.Model.SecondsLeft < 180);
            Assert.NotEqual(asteroid.X, Game.Asteroids.getItem(0).getXFormInfo().getTranslation().X);
        }

        [Fact]
        public void BothViewsShowTheGameAndItsBullets()
        {
            Bitmap view = Game.Screen(Find<Control>("mainViewPlaceHolder"));
            Bitmap overview = Game.Screen(Find<Control>("overviewPlaceHolder"));
            // The main view must show navy walls and the red gun base. The overview must show
            // walls, the red camera frame, brown asteroids and the spaceport.
            Color wall = Color.FromArgb(0, 0, 128), hull = Color.FromArgb(192, 192, 192);
            Assert.True(Game.Count(view, wall) > 1000);
            Assert.True(Game.Count(view, Color.FromArgb(255, 0, 0)) > 10, "the hull's gun base");
            Assert.True(Game.Count(overview, wall) > 100);
            Assert.True(Game.Count(overview, Color.FromArgb(255, 0, 0)) > 1000, "the camera frame");
            Assert.True(Game.Count(overview, Color.FromArgb(0x8b, 0x6a, 0x4a)) > 10, "asteroids");
            int spaceport = 0;
            foreach (int rgb in new[] { 0x40a060, 0x60b0a0, 0x70a0d0, 0xa090d0, 0xd090b0 })
                spaceport += Game.Count(overview, Color.FromArgb(rgb | unchecked((int)0xff000000)));
            Assert.True(spaceport > 10, "the spaceport");

            // Bullets are drawn in the same silver as the hull, so firing should raise the silver
            // pixel count.
            int silver = Game.Count(view, hull);
            Game.Press(Game.Space);
            Game.Pump(100);
            Game.Release(Game.Space);
            Game.Pump(300);
            Assert.True(Game.Bullets.count() > 0);
            Assert.True(Game.Count(Game.Screen(Find<Control>("mainViewPlaceHolder")), hull) > silver + 5, "bullets");
        }

        [Fact]
        public void TheCameraFrameFollowsTheHull()
        {
            // K moves the hull far away, and the frame has to follow it there.
            Game.Press(Game.K);
            Game.Pump(200);
            Game.Release(Game.K);
            Assert.True(Camera.containsPoint(Game.Model.getHeroPos()));
        }

        [Fact]
        public void TheOverviewsMouseMovesAndResizesTheFrameAndTheMainViewFollowsIt()
        {
            Mouse("OnMouseDown", MouseButtons.Left, 57, 158);
            // The overview is 227 by 196 pixels over a 200 by 156 world, with y flipped. A click
            // at (57, 158) centres the frame at world x = 57/227·200 and y = (196 − 158)/196·156.
            Game.AssertNear(new Vector3(57 / 227f * 200, 38 / 196f * 156, 0), Camera.getCenter(), 0.01f);

            // A right drag of 25 pixels to the right makes the frame 180 by 99. Moving back to x =
            // 40, left of the press, shrinks the width to 12.
            Mouse("OnMouseDown", MouseButtons.Right, 100, 100);
            Mouse("OnMouseMove", MouseButtons.Right, 125, 100);
            Assert.Equal(180, Camera.width(), 2);
            Assert.Equal(99, Camera.height(), 2);
            Mouse("OnMouseMove", MouseButtons.Right, 40, 100);
            Assert.Equal(12, Camera.width(), 2);

            Game.Pump(100);
            // After a pump, the main view's private world window matches the frame.
            UWB_BoundingBox shown = (UWB_BoundingBox)typeof(UWB_XNAWindowHandler)
                .GetField("mWorldWindow", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(Game.Field<DrawOnlyHandler>(mWindow, "mMainView"));
            Game.AssertNear(Camera.getMin(), shown.getMin());
            Game.AssertNear(Camera.getMax(), shown.getMax());
        }

        [Fact]
        public void CloseAndFarResizeTheFrameAboutItsCentre()
        {
            Vector3 centre = Camera.getCenter();
            // Far and Close set the frame to the model's constants and keep its centre where it
            // was.
            Find<RadioButton>("radioFar").PerformClick();
            Assert.Equal(Race.Zoom.Far, Game.Model.gameZoom);
            Assert.Equal(Race.CameraFarX, Camera.width(), 2);
            Assert.Equal(Race.CameraFarY, Camera.height(), 2);
            Game.AssertNear(centre, Camera.getCenter());
            Find<RadioButton>("radioClose").PerformClick();
            Assert.Equal(Race.Zoom.Close, Game.Model.gameZoom);
            Assert.Equal(Race.CameraCloseX, Camera.width(), 2);
        }

        [Fact]
        public void TheButtonsPauseAndPlaySetTheDifficultyAndReset()
        {
            Find<Button>("buttonPause").PerformClick();
            Assert.Equal(Race.GameState.Pause, Game.Model.gameGameState);
            Find<Button>("buttonPlay").PerformClick();
            Assert.Equal(Race.GameState.Play, Game.Model.gameGameState);
            Find<RadioButton>("radioHard").PerformClick();
            Assert.Equal(Race.Difficulty.Hard, Game.Model.gameDifficulty);
            Find<RadioButton>("radioEasy").PerformClick();
            Assert.Equal(Race.Difficulty.Easy, Game.Model.gameDifficulty);
            // The score is changed so Reset's restart shows as a return to 0.
            Game.Model.Score = 99;
            Find<Button>("buttonReset").PerformClick();
            Assert.Equal(0, Game.Model.Score);
        }

        [Fact]
        public void TheReadOutsShowTheModelAndItsState()
        {
            Game.Model.Score = 42;
            Game.Model.TeleportsLeft = 2;
            // The labels update as the window runs. Seconds Left is checked only by prefix,
            // because it is still somewhere in the hundreds.
            Game.Pump(100);
            Assert.Equal("Score: 42", Find<Label>("labelScore").Text);
            Assert.Equal("Teleports Left: 2", Find<Label>("labelTeleportsLeft").Text);
            Assert.Equal("Asteroids Left: 14", Find<Label>("labelAsteroidsLeft").Text);
            Assert.StartsWith("Seconds Left: 1", Find<Label>("labelSecondsLeft").Text);
            Assert.Equal("Playing", Find<Label>("labelState").Text);
            Find<Button>("buttonPause").PerformClick();
            Game.Pump(100);
            Assert.Equal("Paused", Find<Label>("labelState").Text);
            // The state is still Pause here, so "Game over" has to win over "Paused".
            Game.Model.GameOver = Race.GamePlay.Over;
            Game.Pump(100);
            Assert.Equal("Game over", Find<Label>("labelState").Text);
        }

        [Fact]
        public void TheGamesKeysDoNotPressOrMoveTheWindowsControls()
        {
            RadioButton easy = Find<RadioButton>("radioEasy");
            easy.Focus();
            // 0x100 is WM_KEYDOWN. A true return means the key was consumed, so the right arrow
            // doesn't move the selection off Easy and space doesn't press Pause.
            Message right = Message.Create(easy.Handle, 0x100, (IntPtr)Game.Right, IntPtr.Zero);
            Assert.True(easy.PreProcessMessage(ref right));
            Assert.True(easy.Checked);

            Button pause = Find<Button>("buttonPause");
            Message space = Message.Create(pause.Handle, 0x100, (IntPtr)Game.Space, IntPtr.Zero);
            Assert.True(pause.PreProcessMessage(ref space));
        }
    }
}
