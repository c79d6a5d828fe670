using System;
using System.Linq;
using System.Windows.Forms;
using UWBGL_XNA_Lib13;
using UWBGL_WinForms_Lib1;
using Microsoft.Xna.Framework;

namespace XNA_SceneNode
{
    /// <summary>
    /// Hosts the drawing surface, draws the model plus a red frame, and moves the frame with the
    /// left button and resizes it with the right.
    /// </summary>
    class DrawAndMouseHandler : UWB_XNAWindowHandler
    {
        UWBGL_UIWindow mWindow;
        public UWB_PrimitiveRectangle camera; //camera to be moved by side scroller, followed by character
        UWB_XNADrawHelper mDrawHelper;

        eLevelofDetail lod;

        float resize_ref;
        float start_width;
        float start_height;
        
        public DrawAndMouseHandler()           
        {
            mWindow = new UWBGL_UIWindow(true);

            camera = new UWB_PrimitiveRectangle();
            // The frame starts as a filled 120 x 66 rectangle with one corner at the origin.
            camera.setCorners(new Vector3(0, 0, 0), new Vector3(SpaceRace.CameraCloseX, SpaceRace.CameraCloseY, 0));
            camera.setFlatColor(new Microsoft.Xna.Framework.Graphics.Color(255, 0, 0));
            camera.setShadeMode(eShadeMode.eFlat);
            camera.setFillMode(eFillMode.eFilled);
            lod = eLevelofDetail.eMedium;

            resize_ref = 0;
            start_width = 0;
            start_height = 0;

            mDrawHelper = new UWB_XNADrawHelper();
        }
       
        public UWBGL_UIWindow getUIWindow() { return mWindow; }
        public UWB_BoundingBox getCamera() { return camera.getBoundingBox(); }
        
        // Yikes -- this is a complicated looking setup routine, but I have 
        // found that getting the father architecture right can go a long
        // way .....
        public Boolean Initialize(Control PlaceHolder)
        {
            if (!mWindow.ReplaceFormControl(PlaceHolder.Handle))
            {
                return false;
            }

          
            // splice the user drawing function
            if (!mWindow.AttachHandler(this))
            {
                return false;
            }                        

            return true;                 
        }



        public override void DrawGraphics()
        {            
            // Setup the model view matrix
            this.BeginScene();
            // The world-to-NDC transform has to be loaded before any drawing. The frame is drawn
            // last, so it sits on top of the model.
            this.loadW2NDCXform();
            Program.getModel().drawModel();
            camera.draw(lod, mDrawHelper);
            this.EndSceneAndShow();

        }
        public override void OnMouseButton(bool down, System.Windows.Forms.MouseEventArgs e)
        {
            int vp_x = 0;
            int vp_y = 0;
            
            this.hardwareToDevice(e.X, e.Y, ref vp_x, ref vp_y);
            
            // get state of the special keys
            String KeyString = "";
            Keys mKeys = Control.ModifierKeys;
    
            // These are equality tests, so Ctrl and Shift held together match neither and show as
            // [NONE].
            if(mKeys == Keys.Control)
                KeyString += "[CTRL]";

            if(mKeys == Keys.Shift)
                KeyString += "[SHIFT]";

            if(KeyString.Length == 0)
                KeyString += "[NONE]" ;



            String sMouse = "";

            // handle special UI response, varying response for up and down clicks (needs 
            // display window).
            switch (e.Button)
            {   
                // Left button for picking and elements                 
            case MouseButtons.Left:
                sMouse = "LMB";
                if (down)
                {
                    // convert to device coordinates.. (0 to 227)                   
                    float xCoord = (vp_x / 227.0f) * 200.0f, yCoord = (vp_y / 196.0f) * 156.0f;
                    // convert from adjusting the corners to adjustin the location directly
                    camera.moveTo(xCoord, yCoord);
                }
                break;

            case MouseButtons.Right:
                sMouse = "RMB";
                if (down)
                {
                    // Records the press x and the frame size. Dragging then scales from these
                    // values, not from the size of the previous move.
                    resize_ref = vp_x;
                    start_width = camera.getBoundingBox().width();
                    start_height = camera.getBoundingBox().height();
                }
                break;

            case MouseButtons.Middle:
                sMouse = "MMB";
                break;
            }

            // Print out to status:

            String outmsg = "Viewport: " + sMouse + ": Position: (" +
                vp_x.ToString() + " " + vp_y.ToString() + ") Keys: " + KeyString;            
        }

        public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            int vp_x = 0;
            int vp_y = 0;

            this.hardwareToDevice(e.X, e.Y, ref vp_x, ref vp_y);

            
            // get state of the special keys
            String KeyString = "";
            Keys mKeys = Control.ModifierKeys;
    
            if(mKeys == Keys.Control)
                KeyString += "[CTRL]";

            if(mKeys == Keys.Shift)
                KeyString += "[SHIFT]";

            if(KeyString.Length == 0)
                KeyString += "[NONE]" ;


            String sMouse = "";

            switch (e.Button)
            {   
                // Left button for picking and elements 
                case MouseButtons.Left:
                    sMouse = "LMB";
                    // Using Mouse coordinates to measure towards actual
                    // world coordinates on the viewport
                    float xCoord = (vp_x / 227.0f) * 200.0f, yCoord = (vp_y / 196.0f) * 156.0f;

                    //more accurate way to calculate viewport mouse location: 200/227 and 156/196
                    camera.moveTo(xCoord, yCoord);
                    break;

                // Right button for scaling
                case MouseButtons.Right:
                    sMouse = "RMB";
                    // Examples: delta 25 gives scale 1.5, and 50 or more is capped at 2.0. Delta
                    // -25 gives 1 + (-22.5 / 45) = 0.5, and -45 or less is clamped at 0.1.
                    float delta = vp_x - resize_ref;
                    float scale = 1.0f;

                    if (delta > 0)
                    {
                        scale = delta / 50.0f + 1.0f;
                        if (scale > 2.0f)
                            scale = 2.0f;
                    }
                    else
                    {
                        float adj_delta = delta * 0.9f;
                        float scale_delta = adj_delta / 45;
                        scale = 1.0f + scale_delta;
                        if (scale < 0.1f)
                            scale = 0.1f;
                    }

                    float newWidth = start_width * scale;
                    float newHeight = start_height * scale;

                    // adjust corners via calculation from bounding box width and height
                    Vector3 camLoc = camera.getLocation();
                    Vector3 bbMin = new Vector3(camLoc.X - (newWidth / 2), camLoc.Y - (newHeight / 2), 0);
                    Vector3 bbMax = new Vector3(camLoc.X + (newWidth / 2), camLoc.Y + (newHeight / 2), 0);
                    camera.setCorners(bbMin, bbMax);

                    break;

                case MouseButtons.Middle:
                    sMouse = "MMB";
                    break;
            }

            // Print out to status:

            String outmsg = "Viewport: " + sMouse + ": Position: (" +
                vp_x.ToString() + " " + vp_y.ToString() + ") Keys: " + KeyString;
        }

        }

    }
