// Stand-in for the XNA 3.x Framework's Color, which lived in Microsoft.Xna.Framework.Graphics and
// which no registry serves: bytes R, G, B and a settable A, and the named colours SpaceRace uses.
namespace Microsoft.Xna.Framework.Graphics
{
    public struct Color
    {
        private byte mR, mG, mB, mA;

        public Color(byte r, byte g, byte b)
            : this(r, g, b, 255)
        {
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            mR = r;
            mG = g;
            mB = b;
            mA = a;
        }

        public byte R { get { return mR; } }
        public byte G { get { return mG; } }
        public byte B { get { return mB; } }
        public byte A
        {
            get { return mA; }
            set { mA = value; }
        }

        public static Color Navy { get { return new Color(0, 0, 128); } }
        public static Color Silver { get { return new Color(192, 192, 192); } }
        public static Color Black { get { return new Color(0, 0, 0); } }
        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color RoyalBlue { get { return new Color(65, 105, 225); } }
        public static Color Red { get { return new Color(255, 0, 0); } }
        public static Color Orange { get { return new Color(255, 165, 0); } }
        public static Color Blue { get { return new Color(0, 0, 255); } }
    }
}
