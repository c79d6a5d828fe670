/*
 * Starts the WinForms message loop with an XNA_Test form and holds the one SpaceRace instance that
 * getModel returns.
 */
using System;
using UWBGL_XNA_Lib13;

namespace XNA_SceneNode
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        static SpaceRace spacerace = new SpaceRace();

        [STAThread]
        static void Main()
        {       
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new XNA_Test());
        }

        /// <summary>
        /// The draw handler reaches the model through this method to draw it.
        /// </summary>
        public static SpaceRace getModel()
        {
            return spacerace;
        }


    }
}
