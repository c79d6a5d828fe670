// Stand-in for the XNA 3.x Framework's keyboard input (Microsoft.Xna.Framework.Input), which no
// registry serves. XNA reads the keys from the system; under Windows Forms this stand-in learns them
// from the program's message loop, as WM_KEYDOWN and WM_KEYUP carry the Windows virtual-key code.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    // XNA's key values are the Windows virtual-key codes.
    public enum Keys
    {
        Space = 32,
        Left = 37,
        Right = 39,
        A = 65,
        D = 68,
        K = 75,
        S = 83,
        W = 87,
        LeftShift = 160,
        RightShift = 161
    }

    public struct KeyboardState
    {
        private Keys[] mPressed;

        internal KeyboardState(Keys[] pressed)
        {
            mPressed = pressed;
        }

        public Keys[] GetPressedKeys()
        {
            return mPressed ?? new Keys[0];
        }
    }

    public static class Keyboard
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int VK_SHIFT = 16;

        private static readonly HashSet<Keys> sDown = new HashSet<Keys>();
        private static readonly KeyFilter sFilter = new KeyFilter();

        static Keyboard()
        {
            Application.AddMessageFilter(sFilter);
        }

        public static KeyboardState GetState()
        {
            lock (sDown)
            {
                return new KeyboardState(new List<Keys>(sDown).ToArray());
            }
        }

        private class KeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_KEYUP)
                    return false;
                int code = (int)m.WParam.ToInt64();
                // Windows sends Shift as one code for both sides.
                Keys key = code == VK_SHIFT ? Keys.LeftShift : (Keys)code;
                lock (sDown)
                {
                    if (m.Msg == WM_KEYDOWN)
                        sDown.Add(key);
                    else
                        sDown.Remove(key);
                }
                return false;
            }
        }
    }
}
