namespace XNA_SceneNode
{
    partial class XNA_Test
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gameTimer = new System.Windows.Forms.Timer(this.components);
            this.mainViewPlaceHolder = new System.Windows.Forms.Panel();
            this.overviewPlaceHolder = new System.Windows.Forms.Panel();
            this.groupBoxReadOuts = new System.Windows.Forms.GroupBox();
            this.labelScore = new System.Windows.Forms.Label();
            this.labelSecondsLeft = new System.Windows.Forms.Label();
            this.labelTeleportsLeft = new System.Windows.Forms.Label();
            this.labelAsteroidsLeft = new System.Windows.Forms.Label();
            this.labelState = new System.Windows.Forms.Label();
            this.groupBoxDifficulty = new System.Windows.Forms.GroupBox();
            this.radioEasy = new System.Windows.Forms.RadioButton();
            this.radioHard = new System.Windows.Forms.RadioButton();
            this.groupBoxGame = new System.Windows.Forms.GroupBox();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.groupBoxView = new System.Windows.Forms.GroupBox();
            this.radioClose = new System.Windows.Forms.RadioButton();
            this.radioFar = new System.Windows.Forms.RadioButton();
            this.buttonReset = new System.Windows.Forms.Button();
            this.sceneTreeControl1 = new XNA_SceneTreeControl.SceneTreeControl();
            this.groupBoxReadOuts.SuspendLayout();
            this.groupBoxDifficulty.SuspendLayout();
            this.groupBoxGame.SuspendLayout();
            this.groupBoxView.SuspendLayout();
            this.SuspendLayout();
            // 
            // gameTimer
            // 
            this.gameTimer.Interval = 30;
            this.gameTimer.Tick += new System.EventHandler(this.gameTimer_Tick);
            // 
            // mainViewPlaceHolder
            // 
            this.mainViewPlaceHolder.Location = new System.Drawing.Point(12, 12);
            this.mainViewPlaceHolder.Name = "mainViewPlaceHolder";
            this.mainViewPlaceHolder.Size = new System.Drawing.Size(600, 330);
            this.mainViewPlaceHolder.TabIndex = 0;
            // 
            // overviewPlaceHolder
            // 
            this.overviewPlaceHolder.Location = new System.Drawing.Point(624, 12);
            this.overviewPlaceHolder.Name = "overviewPlaceHolder";
            this.overviewPlaceHolder.Size = new System.Drawing.Size(227, 196);
            this.overviewPlaceHolder.TabIndex = 1;
            // 
            // groupBoxReadOuts
            // 
            this.groupBoxReadOuts.Controls.Add(this.labelState);
            this.groupBoxReadOuts.Controls.Add(this.labelAsteroidsLeft);
            this.groupBoxReadOuts.Controls.Add(this.labelTeleportsLeft);
            this.groupBoxReadOuts.Controls.Add(this.labelSecondsLeft);
            this.groupBoxReadOuts.Controls.Add(this.labelScore);
            this.groupBoxReadOuts.Location = new System.Drawing.Point(863, 12);
            this.groupBoxReadOuts.Name = "groupBoxReadOuts";
            this.groupBoxReadOuts.Size = new System.Drawing.Size(170, 130);
            this.groupBoxReadOuts.TabIndex = 2;
            this.groupBoxReadOuts.TabStop = false;
            this.groupBoxReadOuts.Text = "Game";
            // 
            // labelScore
            // 
            this.labelScore.AutoSize = true;
            this.labelScore.Location = new System.Drawing.Point(8, 20);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(100, 13);
            this.labelScore.TabIndex = 0;
            this.labelScore.Text = "Score: 0";
            // 
            // labelSecondsLeft
            // 
            this.labelSecondsLeft.AutoSize = true;
            this.labelSecondsLeft.Location = new System.Drawing.Point(8, 42);
            this.labelSecondsLeft.Name = "labelSecondsLeft";
            this.labelSecondsLeft.Size = new System.Drawing.Size(100, 13);
            this.labelSecondsLeft.TabIndex = 1;
            this.labelSecondsLeft.Text = "Seconds Left: 180";
            // 
            // labelTeleportsLeft
            // 
            this.labelTeleportsLeft.AutoSize = true;
            this.labelTeleportsLeft.Location = new System.Drawing.Point(8, 64);
            this.labelTeleportsLeft.Name = "labelTeleportsLeft";
            this.labelTeleportsLeft.Size = new System.Drawing.Size(100, 13);
            this.labelTeleportsLeft.TabIndex = 2;
            this.labelTeleportsLeft.Text = "Teleports Left: 3";
            // 
            // labelAsteroidsLeft
            // 
            this.labelAsteroidsLeft.AutoSize = true;
            this.labelAsteroidsLeft.Location = new System.Drawing.Point(8, 86);
            this.labelAsteroidsLeft.Name = "labelAsteroidsLeft";
            this.labelAsteroidsLeft.Size = new System.Drawing.Size(100, 13);
            this.labelAsteroidsLeft.TabIndex = 3;
            this.labelAsteroidsLeft.Text = "Asteroids Left: 0";
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(8, 108);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(100, 13);
            this.labelState.TabIndex = 4;
            this.labelState.Text = "Playing";
            // 
            // groupBoxDifficulty
            // 
            this.groupBoxDifficulty.Controls.Add(this.radioHard);
            this.groupBoxDifficulty.Controls.Add(this.radioEasy);
            this.groupBoxDifficulty.Location = new System.Drawing.Point(624, 216);
            this.groupBoxDifficulty.Name = "groupBoxDifficulty";
            this.groupBoxDifficulty.Size = new System.Drawing.Size(110, 70);
            this.groupBoxDifficulty.TabIndex = 3;
            this.groupBoxDifficulty.TabStop = false;
            this.groupBoxDifficulty.Text = "Difficulty";
            // 
            // radioEasy
            // 
            this.radioEasy.AutoSize = true;
            this.radioEasy.Checked = true;
            this.radioEasy.Location = new System.Drawing.Point(8, 20);
            this.radioEasy.Name = "radioEasy";
            this.radioEasy.Size = new System.Drawing.Size(80, 17);
            this.radioEasy.TabIndex = 0;
            this.radioEasy.TabStop = true;
            this.radioEasy.Text = "Easy";
            this.radioEasy.UseVisualStyleBackColor = true;
            this.radioEasy.CheckedChanged += new System.EventHandler(this.radioEasy_CheckedChanged);
            // 
            // radioHard
            // 
            this.radioHard.AutoSize = true;
            this.radioHard.Location = new System.Drawing.Point(8, 43);
            this.radioHard.Name = "radioHard";
            this.radioHard.Size = new System.Drawing.Size(80, 17);
            this.radioHard.TabIndex = 1;
            this.radioHard.TabStop = true;
            this.radioHard.Text = "Hard";
            this.radioHard.UseVisualStyleBackColor = true;
            this.radioHard.CheckedChanged += new System.EventHandler(this.radioHard_CheckedChanged);
            // 
            // groupBoxGame
            // 
            this.groupBoxGame.Controls.Add(this.buttonPlay);
            this.groupBoxGame.Controls.Add(this.buttonPause);
            this.groupBoxGame.Location = new System.Drawing.Point(741, 216);
            this.groupBoxGame.Name = "groupBoxGame";
            this.groupBoxGame.Size = new System.Drawing.Size(110, 70);
            this.groupBoxGame.TabIndex = 4;
            this.groupBoxGame.TabStop = false;
            this.groupBoxGame.Text = "Play";
            // 
            // buttonPause
            // 
            this.buttonPause.Location = new System.Drawing.Point(8, 17);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(95, 23);
            this.buttonPause.TabIndex = 0;
            this.buttonPause.Text = "Pause";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.Location = new System.Drawing.Point(8, 41);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(95, 23);
            this.buttonPlay.TabIndex = 1;
            this.buttonPlay.Text = "Play";
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // groupBoxView
            // 
            this.groupBoxView.Controls.Add(this.radioFar);
            this.groupBoxView.Controls.Add(this.radioClose);
            this.groupBoxView.Location = new System.Drawing.Point(624, 292);
            this.groupBoxView.Name = "groupBoxView";
            this.groupBoxView.Size = new System.Drawing.Size(110, 70);
            this.groupBoxView.TabIndex = 5;
            this.groupBoxView.TabStop = false;
            this.groupBoxView.Text = "View";
            // 
            // radioClose
            // 
            this.radioClose.AutoSize = true;
            this.radioClose.Checked = true;
            this.radioClose.Location = new System.Drawing.Point(8, 20);
            this.radioClose.Name = "radioClose";
            this.radioClose.Size = new System.Drawing.Size(80, 17);
            this.radioClose.TabIndex = 0;
            this.radioClose.TabStop = true;
            this.radioClose.Text = "Close";
            this.radioClose.UseVisualStyleBackColor = true;
            this.radioClose.CheckedChanged += new System.EventHandler(this.radioClose_CheckedChanged);
            // 
            // radioFar
            // 
            this.radioFar.AutoSize = true;
            this.radioFar.Location = new System.Drawing.Point(8, 43);
            this.radioFar.Name = "radioFar";
            this.radioFar.Size = new System.Drawing.Size(80, 17);
            this.radioFar.TabIndex = 1;
            this.radioFar.TabStop = true;
            this.radioFar.Text = "Far";
            this.radioFar.UseVisualStyleBackColor = true;
            this.radioFar.CheckedChanged += new System.EventHandler(this.radioFar_CheckedChanged);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(749, 300);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(95, 23);
            this.buttonReset.TabIndex = 6;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // sceneTreeControl1
            // 
            this.sceneTreeControl1.Location = new System.Drawing.Point(12, 354);
            this.sceneTreeControl1.Name = "sceneTreeControl1";
            this.sceneTreeControl1.Size = new System.Drawing.Size(524, 345);
            this.sceneTreeControl1.TabIndex = 7;
            // 
            // XNA_Test
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1045, 707);
            this.Controls.Add(this.sceneTreeControl1);
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.groupBoxView);
            this.Controls.Add(this.groupBoxGame);
            this.Controls.Add(this.groupBoxDifficulty);
            this.Controls.Add(this.groupBoxReadOuts);
            this.Controls.Add(this.overviewPlaceHolder);
            this.Controls.Add(this.mainViewPlaceHolder);
            this.Name = "XNA_Test";
            this.Text = "SpaceRace";
            this.groupBoxReadOuts.ResumeLayout(false);
            this.groupBoxReadOuts.PerformLayout();
            this.groupBoxDifficulty.ResumeLayout(false);
            this.groupBoxDifficulty.PerformLayout();
            this.groupBoxGame.ResumeLayout(false);
            this.groupBoxGame.PerformLayout();
            this.groupBoxView.ResumeLayout(false);
            this.groupBoxView.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer gameTimer;
        private System.Windows.Forms.Panel mainViewPlaceHolder;
        private System.Windows.Forms.Panel overviewPlaceHolder;
        private System.Windows.Forms.GroupBox groupBoxReadOuts;
        private System.Windows.Forms.Label labelScore;
        private System.Windows.Forms.Label labelSecondsLeft;
        private System.Windows.Forms.Label labelTeleportsLeft;
        private System.Windows.Forms.Label labelAsteroidsLeft;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.GroupBox groupBoxDifficulty;
        private System.Windows.Forms.RadioButton radioEasy;
        private System.Windows.Forms.RadioButton radioHard;
        private System.Windows.Forms.GroupBox groupBoxGame;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.GroupBox groupBoxView;
        private System.Windows.Forms.RadioButton radioClose;
        private System.Windows.Forms.RadioButton radioFar;
        private System.Windows.Forms.Button buttonReset;
        private XNA_SceneTreeControl.SceneTreeControl sceneTreeControl1;
    }
}
