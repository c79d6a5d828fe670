// Stand-in for UWBGL_XNA_Lib13's UWB_IWindowHandler, which no registry serves: what a window hands
// its painting and mouse input to.
using System.Windows.Forms;

namespace UWBGL_XNA_Lib13
{
    public interface UWB_IWindowHandler
    {
        void setWindow(Control window);
        void BeginScene();
        void EndSceneAndShow();
        void DrawGraphics();
        void OnMouseButton(bool down, MouseEventArgs e);
        void OnMouseMove(MouseEventArgs e);
    }
}
