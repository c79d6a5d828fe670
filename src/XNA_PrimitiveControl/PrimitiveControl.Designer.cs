namespace XNA_PrimitiveControl
{
    partial class PrimitiveControl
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
            this.PrimitiveGroup = new System.Windows.Forms.GroupBox();
            this.labelKind = new System.Windows.Forms.Label();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.PrimitiveGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // PrimitiveGroup
            // 
            this.PrimitiveGroup.Controls.Add(this.labelKind);
            this.PrimitiveGroup.Controls.Add(this.checkBoxVisible);
            this.PrimitiveGroup.Location = new System.Drawing.Point(3, 1);
            this.PrimitiveGroup.Name = "PrimitiveGroup";
            this.PrimitiveGroup.Size = new System.Drawing.Size(272, 126);
            this.PrimitiveGroup.TabIndex = 0;
            this.PrimitiveGroup.TabStop = false;
            this.PrimitiveGroup.Text = "Primitive Control";
            // 
            // labelKind
            // 
            this.labelKind.AutoSize = true;
            this.labelKind.Location = new System.Drawing.Point(6, 22);
            this.labelKind.Name = "labelKind";
            this.labelKind.Size = new System.Drawing.Size(0, 13);
            this.labelKind.TabIndex = 0;
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(9, 45);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(56, 17);
            this.checkBoxVisible.TabIndex = 1;
            this.checkBoxVisible.Text = "Visible";
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            this.checkBoxVisible.CheckedChanged += new System.EventHandler(this.checkBoxVisible_CheckedChanged);
            // 
            // PrimitiveControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PrimitiveGroup);
            this.Name = "PrimitiveControl";
            this.Size = new System.Drawing.Size(276, 128);
            this.PrimitiveGroup.ResumeLayout(false);
            this.PrimitiveGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox PrimitiveGroup;
        private System.Windows.Forms.Label labelKind;
        private System.Windows.Forms.CheckBox checkBoxVisible;
    }
}
