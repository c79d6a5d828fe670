namespace XNA_XFormInfoControl
{
    partial class XFormInfoControl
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
            this.XformControl = new System.Windows.Forms.GroupBox();
            this.checkBoxShowPivot = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioPivot = new System.Windows.Forms.RadioButton();
            this.radioRotate = new System.Windows.Forms.RadioButton();
            this.radioScale = new System.Windows.Forms.RadioButton();
            this.radioTranslate = new System.Windows.Forms.RadioButton();
            this.sliderY = new UWBGL_WinForms_Lib1.SliderControlWithEcho();
            this.sliderX = new UWBGL_WinForms_Lib1.SliderControlWithEcho();
            this.XformControl.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliderY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderX)).BeginInit();
            this.SuspendLayout();
            // 
            // XformControl
            // 
            this.XformControl.Controls.Add(this.checkBoxShowPivot);
            this.XformControl.Controls.Add(this.groupBox2);
            this.XformControl.Controls.Add(this.buttonReset);
            this.XformControl.Controls.Add(this.groupBox1);
            this.XformControl.Location = new System.Drawing.Point(3, 1);
            this.XformControl.Name = "XformControl";
            this.XformControl.Size = new System.Drawing.Size(276, 152);
            this.XformControl.TabIndex = 17;
            this.XformControl.TabStop = false;
            this.XformControl.Text = "XFormInfo Control";
            // 
            // checkBoxShowPivot
            // 
            this.checkBoxShowPivot.AutoSize = true;
            this.checkBoxShowPivot.Location = new System.Drawing.Point(0, 106);
            this.checkBoxShowPivot.Name = "checkBoxShowPivot";
            this.checkBoxShowPivot.Size = new System.Drawing.Size(80, 17);
            this.checkBoxShowPivot.TabIndex = 16;
            this.checkBoxShowPivot.Text = "Show Pivot";
            this.checkBoxShowPivot.UseVisualStyleBackColor = true;
            this.checkBoxShowPivot.CheckedChanged += new System.EventHandler(this.checkBoxShowPivot_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.sliderY);
            this.groupBox2.Controls.Add(this.sliderX);
            this.groupBox2.Location = new System.Drawing.Point(75, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(198, 130);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "X/R";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Y";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(2, 126);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(67, 23);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "Reset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioPivot);
            this.groupBox1.Controls.Add(this.radioRotate);
            this.groupBox1.Controls.Add(this.radioScale);
            this.groupBox1.Controls.Add(this.radioTranslate);
            this.groupBox1.Location = new System.Drawing.Point(1, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(73, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Controls";
            // 
            // radioPivot
            // 
            this.radioPivot.AutoSize = true;
            this.radioPivot.Location = new System.Drawing.Point(4, 63);
            this.radioPivot.Name = "radioPivot";
            this.radioPivot.Size = new System.Drawing.Size(49, 17);
            this.radioPivot.TabIndex = 3;
            this.radioPivot.TabStop = true;
            this.radioPivot.Text = "Pivot";
            this.radioPivot.UseVisualStyleBackColor = true;
            this.radioPivot.CheckedChanged += new System.EventHandler(this.radioClicked);
            // 
            // radioRotate
            // 
            this.radioRotate.AutoSize = true;
            this.radioRotate.Location = new System.Drawing.Point(4, 48);
            this.radioRotate.Name = "radioRotate";
            this.radioRotate.Size = new System.Drawing.Size(57, 17);
            this.radioRotate.TabIndex = 2;
            this.radioRotate.TabStop = true;
            this.radioRotate.Text = "Rotate";
            this.radioRotate.UseVisualStyleBackColor = true;
            this.radioRotate.CheckedChanged += new System.EventHandler(this.radioClicked);
            // 
            // radioScale
            // 
            this.radioScale.AutoSize = true;
            this.radioScale.Location = new System.Drawing.Point(4, 33);
            this.radioScale.Name = "radioScale";
            this.radioScale.Size = new System.Drawing.Size(52, 17);
            this.radioScale.TabIndex = 1;
            this.radioScale.TabStop = true;
            this.radioScale.Text = "Scale";
            this.radioScale.UseVisualStyleBackColor = true;
            this.radioScale.CheckedChanged += new System.EventHandler(this.radioClicked);
            // 
            // radioTranslate
            // 
            this.radioTranslate.AutoSize = true;
            this.radioTranslate.Checked = true;
            this.radioTranslate.Location = new System.Drawing.Point(4, 17);
            this.radioTranslate.Name = "radioTranslate";
            this.radioTranslate.Size = new System.Drawing.Size(69, 17);
            this.radioTranslate.TabIndex = 0;
            this.radioTranslate.TabStop = true;
            this.radioTranslate.Text = "Translate";
            this.radioTranslate.UseVisualStyleBackColor = true;
            this.radioTranslate.CheckedChanged += new System.EventHandler(this.radioClicked);
            // 
            // sliderY
            // 
            this.sliderY.AutoSize = false;
            this.sliderY.Location = new System.Drawing.Point(23, 77);
            this.sliderY.Maximum = 100000;
            this.sliderY.Name = "sliderY";
            this.sliderY.Size = new System.Drawing.Size(172, 52);
            this.sliderY.TabIndex = 1;
            this.sliderY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sliderY.Scroll += new System.EventHandler(this.sliderScroll);
            // 
            // sliderX
            // 
            this.sliderX.AutoSize = false;
            this.sliderX.Location = new System.Drawing.Point(26, 19);
            this.sliderX.Maximum = 100000;
            this.sliderX.Name = "sliderX";
            this.sliderX.Size = new System.Drawing.Size(172, 61);
            this.sliderX.TabIndex = 0;
            this.sliderX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sliderX.Scroll += new System.EventHandler(this.sliderScroll);
            // 
            // XFormInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.XformControl);
            this.Name = "XFormInfoControl";
            this.Size = new System.Drawing.Size(279, 153);
            this.XformControl.ResumeLayout(false);
            this.XformControl.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sliderY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderX)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox XformControl;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private UWBGL_WinForms_Lib1.SliderControlWithEcho sliderY;
        private UWBGL_WinForms_Lib1.SliderControlWithEcho sliderX;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioPivot;
        private System.Windows.Forms.RadioButton radioRotate;
        private System.Windows.Forms.RadioButton radioScale;
        private System.Windows.Forms.RadioButton radioTranslate;
        private System.Windows.Forms.CheckBox checkBoxShowPivot;
    }
}
