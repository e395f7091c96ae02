using LanlaZa.ApplicationServices;
using LanlaZa.EditorInput;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace RasterDataQuery
{
    /// <summary>
    /// Content of the Raster Data Query palette: the cursor position and, for the raster image
    /// under it, the image file, its size in pixels, the pixel under the cursor and its colour.
    /// The point monitor keeps the last cursor point; the timer shows it.
    /// </summary>
    public class RasterDataQueryForm : UserControl
    {
        private static readonly string[] Captions = { "X", "Y", "Image", "Size (pixels)", "Pixel (column, row)", "Color (R, G, B)" };
        private readonly Label[] _captions = new Label[Captions.Length];
        private readonly Label[] _values = new Label[Captions.Length];
        private readonly Dictionary<string, Bitmap> _bitmaps = new Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);
        private readonly Timer _timer = new Timer { Interval = 100 };
        private Editor _editor;
        private Point3d? _cursor;
        private Point3d? _shown;

        public RasterDataQueryForm()
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = Captions.Length + 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < Captions.Length; i++)
            {
                _captions[i] = new Label { Text = Captions[i], AutoSize = true };
                _values[i] = new Label { AutoSize = true, MaximumSize = new Size(170, 0) };
                table.Controls.Add(_captions[i], 0, i);
                table.Controls.Add(_values[i], 1, i);
            }
            Controls.Add(table);
            setProgeCadTheme();

            _timer.Tick += delegate
            {
                if (_cursor.HasValue && !_cursor.Equals(_shown))
                {
                    _shown = _cursor;
                    string[] values = QueryAt(_cursor.Value);
                    for (int i = 0; i < values.Length; i++)
                    {
                        _values[i].Text = values[i];
                    }
                }
            };
            restartPointMonitor();
        }

        public void stopTimer()
        {
            _timer.Stop();
        }

        public void stopPointMonitor()
        {
            if (_editor != null)
            {
                _editor.PointMonitor -= OnPointMonitor;
                _editor = null;
            }
        }

        /// <summary>
        /// Watches the active document's cursor again, and starts the timer that shows it.
        /// </summary>
        public void restartPointMonitor()
        {
            stopPointMonitor();
            _editor = Application.DocumentManager.MdiActiveDocument.Editor;
            _editor.PointMonitor += OnPointMonitor;
            _timer.Start();
        }

        /// <summary>
        /// Colours the controls for the CAD program's theme: THEME 0 is dark, 1 is light.
        /// </summary>
        public void setProgeCadTheme()
        {
            bool dark = Convert.ToInt32(Application.GetSystemVariable("THEME") ?? 1) == 0;
            BackColor = dark ? Color.FromArgb(59, 68, 83) : SystemColors.Control;
            foreach (Label label in _captions)
            {
                label.ForeColor = dark ? Color.FromArgb(170, 180, 195) : SystemColors.GrayText;
            }
            foreach (Label label in _values)
            {
                label.ForeColor = dark ? Color.White : SystemColors.ControlText;
            }
        }

        private void OnPointMonitor(object sender, PointMonitorEventArgs e)
        {
            _cursor = e.Context.ComputedPoint;
        }

        /// <summary>
        /// The displayed values for a point: its X and Y, then the image file, its size, the pixel
        /// and its colour of the last drawn raster image that covers the point (empty over none).
        /// Pixel rows count down from the image's top edge.
        /// </summary>
        public string[] QueryAt(Point3d point)
        {
            string[] values = { point.X.ToString("0.####"), point.Y.ToString("0.####"), "", "", "", "" };
            Database db = Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead))
                {
                    RasterImage image = tr.GetObject(id, OpenMode.ForRead) as RasterImage;
                    if (image == null
                        || point.X < image.Position.X || point.X >= image.Position.X + image.Width
                        || point.Y <= image.Position.Y || point.Y > image.Position.Y + image.Height)
                    {
                        continue;
                    }
                    string file = ((RasterImageDef)tr.GetObject(image.ImageDefId, OpenMode.ForRead)).SourceFileName;
                    if (!_bitmaps.TryGetValue(file, out Bitmap bitmap))
                    {
                        _bitmaps[file] = bitmap = new Bitmap(file);
                    }
                    int column = (int)((point.X - image.Position.X) / image.Width * bitmap.Width);
                    int row = (int)((image.Position.Y + image.Height - point.Y) / image.Height * bitmap.Height);
                    Color color = bitmap.GetPixel(column, row);
                    values[2] = file;
                    values[3] = bitmap.Width + " x " + bitmap.Height;
                    values[4] = column + ", " + row;
                    values[5] = color.R + ", " + color.G + ", " + color.B;
                }
                tr.Commit();
            }
            return values;
        }
    }
}
