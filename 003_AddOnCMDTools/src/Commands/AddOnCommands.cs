using Teigha.Runtime;

namespace AddOnCMDTools.Commands
{
    /// <summary>
    /// Registers the AddOnCMDTools commands. One SlopeVectorCommand is kept, so its step and
    /// colour map carry over between runs.
    /// </summary>
    public static class AddOnCommands
    {
        private static readonly SlopeVectorCommand slopeVector = new SlopeVectorCommand();

        [CommandMethod("AddOnCMDTools", "_SLOPECOLORING", "SLOPECOLORING", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void SlopeColoring()
        {
            new SlopeColoringCommand().SlopeColoring();
        }

        [CommandMethod("AddOnCMDTools", "_SLOPEVECTOR", "SLOPEVECTOR", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void SlopeVector()
        {
            slopeVector.SlopeArray();
        }

        [CommandMethod("AddOnCMDTools", "_SLOPE3D", "SLOPE3D", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void Slope3D()
        {
            new Slope3DCommand().Slope3D();
        }

        [CommandMethod("AddOnCMDTools", "_TEXTORIENTATION", "TEXTORIENTATION", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void TextOrientation()
        {
            new TextOrientationCommand().OrientaTestoSuSegmento();
        }

        [CommandMethod("AddOnCMDTools", "_TEXTTOEXCEL", "TEXTTOEXCEL", CommandFlags.Modal | CommandFlags.UsePickSet)]
        public static void TextToExcel()
        {
            new TextToExcelCommand().TextToExcel();
        }
    }
}
