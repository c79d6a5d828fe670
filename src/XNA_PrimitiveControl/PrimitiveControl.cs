/*
 * Shows one primitive's type name and visibility, and writes the Visible check box back to that
 * primitive.
 */
using System;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;

namespace XNA_PrimitiveControl
{
    public partial class PrimitiveControl : UserControl
    {
        private UWB_Primitive mPrimitive;

        public PrimitiveControl()
        {
            InitializeComponent();
            mPrimitive = null;
        }

        /// <summary>
        /// Shows which primitive is chosen, by its kind, and whether it is visible.
        /// </summary>
        public void SetPrimitive(UWB_Primitive p)
        {
            // Cleared first, so the CheckedChanged event raised by setting Checked below finds no
            // primitive and writes nothing back.
            mPrimitive = null;
            this.labelKind.Text = p.GetType().Name;
            this.checkBoxVisible.Checked = p.isVisible();
            mPrimitive = p;
        }

        private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (mPrimitive != null)
                mPrimitive.setVisible(checkBoxVisible.Checked);
        }
    }
}
