// The command line of the example host: lines come from a reader thread, and while the host
// waits for the next one the plug-ins' windows (palettes, dialogs) keep their messages pumped.
using System.Collections.Concurrent;
using System.IO;
using System.Threading;

namespace CadHost
{
    internal sealed class PumpingReader : TextReader
    {
        private readonly BlockingCollection<string> _lines = new BlockingCollection<string>();

        public PumpingReader(TextReader source)
        {
            new Thread(() =>
            {
                string line;
                while ((line = source.ReadLine()) != null)
                    _lines.Add(line);
                _lines.CompleteAdding();
            }) { IsBackground = true }.Start();
        }

        public override string ReadLine()
        {
            string line;
            while (!_lines.TryTake(out line, 20))
            {
                if (_lines.IsCompleted)
                    return null;
                if (System.Windows.Forms.Application.OpenForms.Count > 0)
                    System.Windows.Forms.Application.DoEvents();
            }
            return line;
        }
    }
}
