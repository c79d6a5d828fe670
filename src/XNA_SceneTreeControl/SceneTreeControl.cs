/*
 * Mirrors the program model's scene graph in a TreeView and lets the user edit the selected node.
 * The constructor builds the tree from the root node, then loads the model's active node into the
 * editors. Selecting a tree item reads its scene node from the Tag and hands it to the transform
 * editor and, if the node has a primitive, to the primitive editor. When that primitive is a list,
 * a slider picks which element the primitive editor shows, using the list kept in mList.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using UWBGL_XNA_Lib13;
using XNA_SceneNode;
using XNA_PrimitiveControl;
using XNA_XFormInfoControl;

namespace XNA_SceneTreeControl
{
    public class SceneTreeControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private XNA_PrimitiveControl.PrimitiveControl primitiveControl1;
        private XNA_XFormInfoControl.XFormInfoControl xFormInfoControl1;
        private System.Windows.Forms.TreeView TreeControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar SliderPrimitiveSelect;
        private System.Windows.Forms.Label EchoPrimitiveCount;
        private System.Windows.Forms.Panel PrimitiveSelectPanel;
        /// <summary>
        /// Holds the selected node's primitive list for the slider handler; it is null when the
        /// node's primitive is not a list.
        /// </summary>
        private UWB_PrimitiveList mList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TreeControl = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.SliderPrimitiveSelect = new System.Windows.Forms.TrackBar();
            this.EchoPrimitiveCount = new System.Windows.Forms.Label();
            this.PrimitiveSelectPanel = new System.Windows.Forms.Panel();
            this.xFormInfoControl1 = new XNA_XFormInfoControl.XFormInfoControl();
            this.primitiveControl1 = new XNA_PrimitiveControl.PrimitiveControl();
            ((System.ComponentModel.ISupportInitialize)(this.SliderPrimitiveSelect)).BeginInit();
            this.PrimitiveSelectPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TreeControl
            // 
            this.TreeControl.Location = new System.Drawing.Point(2, 2);
            this.TreeControl.Margin = new System.Windows.Forms.Padding(2);
            this.TreeControl.Name = "TreeControl";
            this.TreeControl.Size = new System.Drawing.Size(164, 235);
            this.TreeControl.TabIndex = 2;
            this.TreeControl.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeControl_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Show nth Primitive";
            // 
            // SliderPrimitiveSelect
            // 
            this.SliderPrimitiveSelect.Location = new System.Drawing.Point(2, 21);
            this.SliderPrimitiveSelect.Margin = new System.Windows.Forms.Padding(2);
            this.SliderPrimitiveSelect.Name = "SliderPrimitiveSelect";
            this.SliderPrimitiveSelect.Size = new System.Drawing.Size(163, 45);
            this.SliderPrimitiveSelect.TabIndex = 5;
            this.SliderPrimitiveSelect.Scroll += new System.EventHandler(this.SliderPrimitiveSelect_Scroll);
            // 
            // EchoPrimitiveCount
            // 
            this.EchoPrimitiveCount.AutoSize = true;
            this.EchoPrimitiveCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EchoPrimitiveCount.Location = new System.Drawing.Point(113, 4);
            this.EchoPrimitiveCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EchoPrimitiveCount.MinimumSize = new System.Drawing.Size(27, 0);
            this.EchoPrimitiveCount.Name = "EchoPrimitiveCount";
            this.EchoPrimitiveCount.Size = new System.Drawing.Size(27, 15);
            this.EchoPrimitiveCount.TabIndex = 6;
            this.EchoPrimitiveCount.Text = "0";
            // 
            // PrimitiveSelectPanel
            // 
            this.PrimitiveSelectPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PrimitiveSelectPanel.Controls.Add(this.EchoPrimitiveCount);
            this.PrimitiveSelectPanel.Controls.Add(this.label1);
            this.PrimitiveSelectPanel.Controls.Add(this.SliderPrimitiveSelect);
            this.PrimitiveSelectPanel.Location = new System.Drawing.Point(3, 241);
            this.PrimitiveSelectPanel.Margin = new System.Windows.Forms.Padding(2);
            this.PrimitiveSelectPanel.Name = "PrimitiveSelectPanel";
            this.PrimitiveSelectPanel.Size = new System.Drawing.Size(163, 46);
            this.PrimitiveSelectPanel.TabIndex = 7;
            // 
            // xFormInfoControl1
            // 
            this.xFormInfoControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xFormInfoControl1.Location = new System.Drawing.Point(166, 3);
            this.xFormInfoControl1.Name = "xFormInfoControl1";
            this.xFormInfoControl1.Size = new System.Drawing.Size(280, 153);
            this.xFormInfoControl1.TabIndex = 1;
            // 
            // primitiveControl1
            // 
            this.primitiveControl1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.primitiveControl1.Location = new System.Drawing.Point(166, 159);
            this.primitiveControl1.Name = "primitiveControl1";
            this.primitiveControl1.Size = new System.Drawing.Size(280, 132);
            this.primitiveControl1.TabIndex = 0;
            this.primitiveControl1.Visible = false;
            // 
            // SceneTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreeControl);
            this.Controls.Add(this.xFormInfoControl1);
            this.Controls.Add(this.primitiveControl1);
            this.Controls.Add(this.PrimitiveSelectPanel);
            this.Name = "SceneTreeControl";
            this.Size = new System.Drawing.Size(449, 296);
            ((System.ComponentModel.ISupportInitialize)(this.SliderPrimitiveSelect)).EndInit();
            this.PrimitiveSelectPanel.ResumeLayout(false);
            this.PrimitiveSelectPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public SceneTreeControl()
        {
            // InitializeComponent must run first, because the tree and the editor controls filled
            // in below are created there.
            InitializeComponent();

            BuildSceneTree(Program.getModel().GetRootNode());
            UWB_SceneNode rootNode = Program.getModel().getActiveNode();
            InitializeXformAndPrim(rootNode);
        }

        public void updatePivotCheckBox()
        {
            xFormInfoControl1.updatePivotCheckBox();
        }

        private void InitializeXformAndPrim(UWB_SceneNode n)
        {
            xFormInfoControl1.setSceneNode(n);    // initialize our xform
            UWB_Primitive p = n.getPrimitive();

            // A node with no primitive hides both the editor and the slider panel; mList keeps its
            // earlier value because this return comes before it is reassigned.
            if (p == null)
            {
                primitiveControl1.Visible = false;
                PrimitiveSelectPanel.Visible = false;
                return;
            }

            primitiveControl1.Visible = true;

            mList = p as UWB_PrimitiveList;
            if (mList != null)
            {
                PrimitiveSelectPanel.Visible = true;
                EchoPrimitiveCount.Text = "0";
                // The slider covers exactly the valid indexes, so a list of 3 primitives gives the
                // range 0..2.
                SliderPrimitiveSelect.SetRange(0, mList.count() - 1);
                SliderPrimitiveSelect.Value = 0;
                SliderPrimitiveSelect.Update();
                primitiveControl1.SetPrimitive(mList.primitiveAt(0));
            }
            else
            {
                primitiveControl1.SetPrimitive(n.getPrimitive());
                PrimitiveSelectPanel.Visible = false;
            }
        }

        private void BuildSceneTree(UWB_SceneNode sceneNode)
        {
            TreeControl.BeginUpdate();
            // The root becomes the only top-level item, so Nodes[0] refers to it while the tree
            // starts out empty.
            TreeControl.Nodes.Add(sceneNode.getName());
            System.Windows.Forms.TreeNode n = TreeControl.Nodes[0];
            n.Tag = sceneNode;
            sceneTreeHelper(sceneNode, ref n);
            TreeControl.EndUpdate();
        }

        private void sceneTreeHelper(UWB_SceneNode sceneNode, ref TreeNode parent)
        {
            for (int i = 0; i < sceneNode.numChildren(); i++)
            {
                UWB_SceneNode n = sceneNode.getChildNode(i);
                parent.Nodes.Add(n.getName());
                // Children are added in order to an item that starts empty, so Nodes[i] is the
                // item just created for child i.
                System.Windows.Forms.TreeNode m = parent.Nodes[i];
                // Storing the scene node in Tag lets the selection handler map a tree item back to
                // its node without searching.
                m.Tag = n;
                sceneTreeHelper(n, ref m);
            }
        }

        private void TreeControl_AfterSelect(object sender, TreeViewEventArgs e)
        {
            UWB_SceneNode node = (UWB_SceneNode)e.Node.Tag; 
            InitializeXformAndPrim(node);    // initialize our xform

        }

        private void SliderPrimitiveSelect_Scroll(object sender, EventArgs e)
        {
            int index = SliderPrimitiveSelect.Value;
            // The slider's range already keeps index valid; the null check skips nodes whose
            // primitive is not a list.
            if (mList != null)
            {
                primitiveControl1.SetPrimitive(mList.primitiveAt(index));
                EchoPrimitiveCount.Text = index.ToString();
            }

        }

    }

}
