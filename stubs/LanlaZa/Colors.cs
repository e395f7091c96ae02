// Stand-in for the CAD program's .NET API (Teigha.Colors): a colour by ACI number or by layer.
namespace Teigha.Colors
{
    public enum ColorMethod
    {
        ByLayer = 0xC0,
        ByAci = 0xC3
    }

    public sealed class Color
    {
        private Color(ColorMethod method, short index)
        {
            ColorMethod = method;
            ColorIndex = index;
        }

        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }

        public static Color FromColorIndex(ColorMethod method, short index) =>
            new Color(method, method == ColorMethod.ByLayer ? (short)256 : index);

        public override string ToString() => ColorMethod == ColorMethod.ByLayer ? "BYLAYER" : ColorIndex.ToString();
    }
}
