/*
 * Checks the scene-tree editor in the main window. Select walks the tree from the Scene root by
 * child indices and selects that node. Scroll and Slide set a track bar and raise its Scroll event
 * so the editor reacts as it does to a user. The tests confirm the tree mirrors the model's nodes,
 * that the sliders read and write the selected node's translation, rotation, scale and pivot, and
 * that list nodes get a primitive picker whose Visible box hides one primitive.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UWBGL_WinForms_Lib1;
using UWBGL_XNA_Lib13;
using Xunit;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace SpaceRace.Tests
{
    public class SceneTreeTests : WindowTest
    {
        private TreeView Tree { get { return Find<TreeView>("TreeControl"); } }

        private TreeNode Select(params int[] path)
        {
            // Path indices count from the Scene root, so (2, 0, 0, 0, 0) leads through SceneNode
            // to the hull, its gun base and then the gun.
            TreeNode node = Tree.Nodes[0];
            foreach (int i in path)
                node = node.Nodes[i];
            Tree.SelectedNode = node;
            return node;
        }

        // Moves a track bar the way the user does, so that it raises Scroll.
        private static void Scroll(TrackBar track, int value)
        {
            track.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(track, new object[] { EventArgs.Empty });
        }

        private void Slide(string slider, int value)
        {
            // Each SliderControlWithEcho wraps a TrackBar, and Slide drives the first one it
            // holds.
            Scroll(Find<SliderControlWithEcho>(slider).Controls.OfType<TrackBar>().First(), value);
        }

        [Fact]
        public void TheTreeListsTheModelsNodes()
        {
            TreeNode scene = Tree.Nodes[0];
            Assert.Equal("Scene", scene.Text);
            // The model's three top-level nodes appear in order. The spaceport has five ships with
            // one child each, and the tree node's Tag is the scene node itself.
            Assert.Equal(new[] { "Walls", "SpacePort", "SceneNode" }, scene.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
            Assert.Equal(5, scene.Nodes[1].Nodes.Count);
            Assert.All(scene.Nodes[1].Nodes.Cast<TreeNode>(), ship => Assert.Equal(1, ship.Nodes.Count));
            TreeNode hull = scene.Nodes[2].Nodes[0].Nodes[0];
            Assert.Equal("Hull", hull.Text);
            Assert.Equal("Gun Base", hull.Nodes[0].Text);
            Assert.Equal("Gun", hull.Nodes[0].Nodes[0].Text);
            Assert.Same(Game.Hull, hull.Tag);
        }

        [Fact]
        public void TheSlidersShowAndEditTheChosenNodesTransform()
        {
            UWB_SceneNode gun = (UWB_SceneNode)Select(2, 0, 0, 0, 0).Tag;
            SliderControlWithEcho x = Find<SliderControlWithEcho>("sliderX"), y = Find<SliderControlWithEcho>("sliderY");
            // The sliders load the gun's current translation of (0, 5.75).
            Assert.Equal(0, x.GetSliderValue(), 3);
            Assert.Equal(5.75f, y.GetSliderValue(), 3);

            // Translation runs from -10 to 10 over the 100000 steps.
            Slide("sliderX", 75000);
            // 75000 of 100000 maps to −10 + 20·0.75 = 5.
            Game.AssertNear(new Vector3(5, 5.75f, 0), gun.getXFormInfo().getTranslation());

            Find<RadioButton>("radioRotate").Checked = true;
            Slide("sliderX", 25000);
            // For rotation, 25000 maps to −90, so this slider spans −180 to 180.
            Assert.Equal(-90, gun.getXFormInfo().getRotationInDegrees(), 2);
            Find<RadioButton>("radioScale").Checked = true;
            // Switching to scale reloads the sliders with the gun's scale of 1.
            Assert.Equal(1, x.GetSliderValue(), 3);
            Find<RadioButton>("radioPivot").Checked = true;
            Slide("sliderY", 60000);
            // 60000 maps to −10 + 20·0.6 = 2 on the pivot's y.
            Game.AssertNear(new Vector3(0, 2, 0), gun.getXFormInfo().getPivot());

            Find<CheckBox>("checkBoxShowPivot").Checked = true;
            Assert.True(gun.isPivotVisible());
            ((Button)Find<Control>("sceneTreeControl1").Controls.Find("buttonReset", true)[0]).PerformClick();
            Assert.Equal(0, gun.getXFormInfo().getRotationInDegrees());
            Game.AssertNear(Vector3.Zero, gun.getXFormInfo().getTranslation());
        }

        [Fact]
        public void AListNodeChoosesItsNthPrimitiveAndVisibleHidesIt()
        {
            UWB_SceneNode walls = (UWB_SceneNode)Select(0).Tag;
            Panel select = Find<Panel>("PrimitiveSelectPanel");
            Assert.True(select.Visible);
            // The walls node holds a primitive list, so the picker is shown, and its slider tops
            // out at 26.
            Assert.Equal(26, Find<TrackBar>("SliderPrimitiveSelect").Maximum);

            Scroll(Find<TrackBar>("SliderPrimitiveSelect"), 3);
            Assert.Equal("3", Find<Label>("EchoPrimitiveCount").Text);
            Assert.Equal("UWB_PrimitiveRectangle", Find<Label>("labelKind").Text);
            CheckBox visible = Find<CheckBox>("checkBoxVisible");
            Assert.True(visible.Checked);
            visible.Checked = false;
            UWB_PrimitiveList list = (UWB_PrimitiveList)walls.getPrimitive();
            // Unchecking Visible hides only the chosen primitive, number 3, while its neighbour
            // stays visible.
            Assert.False(list.primitiveAt(3).isVisible());
            Assert.True(list.primitiveAt(2).isVisible());

            Select(2);
            // The SceneNode isn't a list node, so the picker and the primitive editor are hidden.
            Assert.False(select.Visible);
            Assert.False(Find<Control>("primitiveControl1").Visible);
        }
    }
}
