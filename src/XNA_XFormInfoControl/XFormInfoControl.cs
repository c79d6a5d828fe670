/*
 * Lets the user edit a scene node's transform with two sliders whose meaning depends on the
 * checked option: translation, scale, rotation or pivot. setSceneNode must run before any handler
 * fires, since mSceneNode starts null and every handler reads it. Choosing an option reloads
 * slider ranges and positions from the node's current transform. Scrolling reads both sliders,
 * writes the chosen component into that transform and stores it back on the node.
 */
using System;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using UWBGL_WinForms_Lib1;


namespace XNA_XFormInfoControl
{
    public partial class XFormInfoControl : UserControl
    {
        private UWB_SceneNode mSceneNode;
        private float mTranslationMin;
        private float mTranslationMax;

        private float mScaleMin;
        private float mScaleMax;

        private float mRotationMin;
        private float mRotationMax;

        public XFormInfoControl()
        {
            InitializeComponent();
            // Default bounds; rotation is in degrees, matching getRotationInDegrees and
            // setRotationDegrees.
            mTranslationMin = -10.0f;
            mTranslationMax = 10.0f;
            mScaleMin = 0.1f;
            mScaleMax = 10.0f;
            mRotationMin = -180.0f;
            mRotationMax = 180.0f;
            mSceneNode = null;
        }

        public void setSceneNode(UWB_SceneNode node)
        {
            mSceneNode = node;
            initializeSliders();
        }

        /// <summary>
        /// Only stores the bounds; the sliders keep their old ranges until initializeSliders runs
        /// again, for example through setSceneNode or a change of option.
        /// </summary>
        public void setSliderRange(float tmin, float tmax, float smin, float smax, float rmin, float rmax)
        {
            mTranslationMin = tmin;
            mTranslationMax = tmax;
            mScaleMin = smin;
            mScaleMax = smax;
            mRotationMin = rmin;
            mRotationMax = rmax;
        }

        /// /////////////////////////////////////
        /// Updaters
        /// /////////////////////////////////////
        public void initializeSliders()
        {
            // Each branch passes the node's current value, so the sliders open at the transform as
            // it stands rather than at a range end.
            UWB_XFormInfo info = mSceneNode.getXFormInfo();
            if (radioTranslate.Checked)
            {
                // ranges
                sliderX.ChangeRangeValues(mTranslationMin, mTranslationMax, info.getTranslation().X);
                sliderY.ChangeRangeValues(mTranslationMin, mTranslationMax, info.getTranslation().Y);
                // enable Y
                sliderY.Enabled = true;
            }
            else if (radioScale.Checked)
            {
                // ranges 
                sliderX.ChangeRangeValues(mScaleMin, mScaleMax, info.getScale().X);
                sliderY.ChangeRangeValues(mScaleMin, mScaleMax, info.getScale().Y);
                // enable Y
                sliderY.Enabled = true; 
            }
            else if (radioRotate.Checked)
            {
                // disable Y
                sliderX.ChangeRangeValues(mRotationMin, mRotationMax, info.getRotationInDegrees());
                // Rotation is a single angle, so Y is parked at 0 and disabled; sliderScroll still
                // reads it but ignores it in this mode.
                sliderY.ChangeRangeValues(mRotationMin, mRotationMax, 0.0f);
                sliderY.Enabled = false;
            }
            else if (radioPivot.Checked)
            {
                // ranges
                sliderX.ChangeRangeValues(mTranslationMin, mTranslationMax, info.getPivot().X);
                // Pivot shares the translation bounds, so a pivot outside -10..10 by default is
                // shown at whatever ChangeRangeValues does with it.
                sliderY.ChangeRangeValues(mTranslationMin, mTranslationMax, info.getPivot().Y);
                // enable Y
                sliderY.Enabled = true;
            }
            this.checkBoxShowPivot.Checked = mSceneNode.isPivotVisible();
        }

        public void updatePivotCheckBox()
        {
            this.checkBoxShowPivot.Checked = mSceneNode.isPivotVisible();
        }

        /// <summary>
        /// CheckedChanged fires for the button losing its check and for the one gaining it, so this
        /// runs twice per switch; each call reads only the current check state.
        /// </summary>
        private void radioClicked(object sender, EventArgs e)
        {
            initializeSliders();
        }

        private void sliderScroll(object sender, EventArgs e)
        {
            // Starts from the node's transform so components not edited in this mode keep their
            // values.
            UWB_XFormInfo info = mSceneNode.getXFormInfo();
            float sliderx = this.sliderX.GetSliderValue();
            float slidery = this.sliderY.GetSliderValue();
            if (radioTranslate.Checked)
            {
                info.setTranslation(new Vector3(sliderx, slidery, 0.0f));
            }
            else if (radioScale.Checked)
            {
                // Z scale stays 1 so depth is not flattened; translation and pivot use Z 0.
                info.setScale(new Vector3(sliderx, slidery, 1.0f));
            }
            else if (radioRotate.Checked)
            {
                info.setRotationDegrees(sliderx);
            }
            else if (radioPivot.Checked)
            {
                info.setPivot(new Vector3(sliderx, slidery, 0.0f));
            }
            mSceneNode.setXFormInfo(info);
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // A default transform replaces the node's; the sliders are reloaded afterward so they
            // show the reset values.
            UWB_XFormInfo info = new UWB_XFormInfo();
            mSceneNode.setXFormInfo(info);
            initializeSliders();
        }

        private void checkBoxShowPivot_CheckedChanged(object sender, EventArgs e)
        {
            mSceneNode.setPivotVisible(checkBoxShowPivot.Checked);
        }
    }
}
