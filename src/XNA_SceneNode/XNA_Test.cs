/*
 * Runs the game on a WinForms timer. Each tick advances the shared model from Program.getModel()
 * and moves the overview's camera frame to the hero when the hero leaves it. The tick then gives
 * that frame to the main view as its world window, redraws both views and rewrites the labels. The
 * buttons and radio buttons only write difficulty, play state, zoom or a reset into the model, so
 * their effect shows on the next tick; the zoom choice also resizes the camera frame.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace XNA_SceneNode
{
    /// <summary>
    /// The main window: the game view follows the overview's camera frame, the overview shows the
    /// whole world, and the controls and read-outs drive and show the game.
    /// </summary>
    public partial class XNA_Test : Form
    {
        // The game reads these keys from the keyboard; they must not also press or move the
        // window's controls.
        private static readonly Keys[] GameKeys = { Keys.W, Keys.A, Keys.S, Keys.D, Keys.K, Keys.Left, Keys.Right, Keys.Space, Keys.ShiftKey };

        private DrawOnlyHandler mMainView;
        private DrawAndMouseHandler mOverview;

        public XNA_Test()
        {
            // This must run first, because it creates the placeholder panels that the two handlers
            // take over below.
            InitializeComponent();

            mMainView = new DrawOnlyHandler();
            mMainView.Initialize(mainViewPlaceHolder);

            mOverview = new DrawAndMouseHandler();
            mOverview.Initialize(overviewPlaceHolder);
            // Set once, so the overview always shows the whole world; afterwards only the main
            // view's window changes.
            mOverview.setWorldWindow(Program.getModel().getWorldBounds());

            gameTimer.Start();
        }

        private void gameTimer_Tick(object sender, EventArgs e)
        {
            SpaceRace model = Program.getModel();
            // The model advances before anything is read, so the camera and the labels below show
            // this tick's state.
            model.updateSimulation();

            // The frame stays where the mouse put it until the hull leaves it.
            Vector3 hero = model.getHeroPos();
            if (!mOverview.getCamera().containsPoint(hero))
                mOverview.camera.moveTo(hero.X, hero.Y);

            // Copied after the camera may have moved, so the main view shows exactly the
            // overview's frame for this tick.
            mMainView.setWorldWindow(mOverview.getCamera());
            mMainView.DrawGraphics();
            mOverview.DrawGraphics();

            labelScore.Text = "Score: " + model.Score;
            labelSecondsLeft.Text = "Seconds Left: " + model.SecondsLeft;
            labelTeleportsLeft.Text = "Teleports Left: " + model.TeleportsLeft;
            labelAsteroidsLeft.Text = "Asteroids Left: " + model.AsteroidsLeft;
            // Game over is tested first, so it wins over a paused state.
            if (model.GameOver == SpaceRace.GamePlay.Over)
                labelState.Text = "Game over";
            else if (model.gameGameState == SpaceRace.GameState.Pause)
                labelState.Text = "Paused";
            else
                labelState.Text = "Playing";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Masking with KeyCode drops the modifier bits, so Shift+Space matches Space.
            // Returning true marks the key as handled, so the form never uses it to press or move
            // between controls.
            if (Array.IndexOf(GameKeys, keyData & Keys.KeyCode) >= 0)
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void radioEasy_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio button being cleared; the test lets only the
            // newly chosen one write. It does not run at start-up, because the designer sets
            // Checked before hooking the handler.
            if (radioEasy.Checked)
                Program.getModel().gameDifficulty = SpaceRace.Difficulty.Easy;
        }

        private void radioHard_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHard.Checked)
                Program.getModel().gameDifficulty = SpaceRace.Difficulty.Hard;
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            // Only the state changes; the timer keeps ticking and calling updateSimulation.
            Program.getModel().gameGameState = SpaceRace.GameState.Pause;
        }

        private void buttonPlay_Click(object sender, EventArgs e)
        {
            Program.getModel().gameGameState = SpaceRace.GameState.Play;
        }

        private void radioClose_CheckedChanged(object sender, EventArgs e)
        {
            if (radioClose.Checked)
                setZoom(SpaceRace.Zoom.Close, SpaceRace.CameraCloseX, SpaceRace.CameraCloseY);
        }

        private void radioFar_CheckedChanged(object sender, EventArgs e)
        {
            if (radioFar.Checked)
                setZoom(SpaceRace.Zoom.Far, SpaceRace.CameraFarX, SpaceRace.CameraFarY);
        }

        // Resizes the camera frame about its centre.
        private void setZoom(SpaceRace.Zoom zoom, float width, float height)
        {
            Program.getModel().gameZoom = zoom;
            Vector3 center = mOverview.camera.getLocation();
            // For centre (50, 40), width 20 and height 10, the corners are (40, 35) and (60, 45).
            mOverview.camera.setCorners(new Vector3(center.X - width / 2, center.Y - height / 2, 0),
                new Vector3(center.X + width / 2, center.Y + height / 2, 0));
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Only the model is reset; the camera frame and the chosen zoom stay as they are.
            Program.getModel().resetGame();
        }
    }
}
