// Stand-in for the CAD program's .NET API (Teigha.Colors): an ACI or true colour.
namespace Teigha.Colors
{
    public enum ColorMethod
    {
        ByLayer = 0xC0,
        ByBlock = 0xC1,
        ByColor = 0xC2,
        ByAci = 0xC3
    }

    public sealed class Color
    {
        private Color(ColorMethod method, short index, byte red, byte green, byte blue)
        {
            ColorMethod = method;
            ColorIndex = index;
            Red = red;
            Green = green;
            Blue = blue;
        }

        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }

        public static Color FromColorIndex(ColorMethod method, short index) =>
            new Color(method, method == ColorMethod.ByLayer ? (short)256 : index, 0, 0, 0);

        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, -1, red, green, blue);

        public override bool Equals(object obj) => obj is Color c && c.ColorMethod == ColorMethod && c.ColorIndex == ColorIndex
            && c.Red == Red && c.Green == Green && c.Blue == Blue;

        public override int GetHashCode() => (int)ColorMethod ^ ColorIndex << 8 ^ Red << 16 ^ Green << 20 ^ Blue << 24;

        public override string ToString()
        {
            switch (ColorMethod)
            {
                case ColorMethod.ByLayer: return "BYLAYER";
                case ColorMethod.ByColor: return Red + "," + Green + "," + Blue;
                default: return ColorIndex.ToString();
            }
        }
    }
}
