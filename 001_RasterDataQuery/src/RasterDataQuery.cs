/*
 * Builds a palette docked on the left that hosts one query form the first time the command runs,
 * and toggles that palette on every later run. The static fields persist between runs: _wasVisible
 * holds the user's choice, so switching documents or creating one restores it. A current document
 * without a database hides the palette. Showing the palette restarts the form's point monitor,
 * while hiding or closing it stops the monitor. A theme change in the host is passed on to the
 * form.
 */
using LanlaZa.ApplicationServices;
using LanlaZa.ApplicationServices.Core;
using LanlaZa.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace RasterDataQuery
{
    public static class RasterDataQuery
    {
        private const int ID_TabName = 616;
        private const int ID_Title = 617;
        private static PaletteSet _palette;
        private static RasterDataQueryForm _form;
        /// <summary>
        /// The user's intended visibility, kept apart from _palette.Visible, which document events
        /// may force off.
        /// </summary>
        private static bool _wasVisible;

        [Teigha.Runtime.CommandMethod("ImageTools", "_RASTERDATAQUERY", "RASTERDATAQUERY", Teigha.Runtime.CommandFlags.UsePickSet)]
        public static void RasterDataQueryCmd()
        {
            if (_palette == null)
            {
                try
                {
                    _palette = new PaletteSet(LoadResourcesHelper.GetDllString("Title", ID_Title), new Guid("C7B21F82-5C3A-4D91-B7E6-2F3A8D5E4C19"));
                    Application.SystemVariableChanged += OnSystemVariableChanged;
                    _palette.Style = PaletteSetStyles.ShowPropertiesMenu | PaletteSetStyles.ShowCloseButton;
                    _palette.MinimumSize = new Size(310, 390);
                    // The form is created through the palette's dispatcher and must exist before
                    // Add hosts it.
                    _palette.Dispatcher.Invoke(() => _form = new RasterDataQueryForm());
                    _palette.Add(LoadResourcesHelper.GetDllString("Raster Data Query", ID_TabName), _form);
                    _palette.Close += delegate { if (_form != null) { _form.stopTimer(); } };
                    _palette.Activate(0);
                    _palette.Dock = DockSides.Left;
                    _palette.AutoRollUp = false;

                    DocumentCollection docManager = Application.DocumentManager;
                    // Hides the palette for a document without a database but leaves _wasVisible
                    // alone, so the palette comes back on a drawing only if the user had it open.
                    docManager.DocumentBecameCurrent += delegate (object sender, DocumentCollectionEventArgs e) { if (_palette != null) { if (Application.DocumentManager.MdiActiveDocument.Database == null) { _palette.Visible = false; } else { _palette.Visible = _wasVisible; } } };
                    docManager.DocumentCreated += delegate (object sender, DocumentCollectionEventArgs e) { if (_palette != null) { _palette.Visible = _wasVisible; } };
                    _palette.BeginClose += delegate (object sender, PaletteSetBeginCloseEventArgs e) { Application.MainWindow.Focus(); };
                    _palette.Close += delegate { _wasVisible = false; if (_form != null) { _form.stopPointMonitor(); } };

                    _palette.Visible = Application.DocumentManager.MdiActiveDocument.Database != null;
                    // Set true even when the palette starts hidden, so the next drawing that
                    // becomes current shows it.
                    _wasVisible = true;
                }
                // A failed setup leaves no half-built palette behind: the next run builds it anew.
                catch (Exception) { _palette = null; _form = null; }
            }
            else
            {
                _palette.Dispatcher.Invoke(() => _palette.Visible = !_palette.Visible);
                // Read after the toggle so the stored choice matches the new state.
                _wasVisible = _palette.Visible;
                if (_form != null)
                {
                    if (_palette.Visible)
                    {
                        _form.restartPointMonitor();
                    }
                    else
                    {
                        _form.stopPointMonitor();
                    }
                }
            }
        }

        public static void closePalette()
        {
            Application.MainWindow.Focus();
            _palette.Visible = false;
        }
        private static void OnSystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            // Ignores other variables and any theme change that comes before the palette and form
            // exist.
            if (e.Name == "THEME" && e.Changed && _palette != null && _form != null)
            {
                _form.setProgeCadTheme();
            }
        }
    }
}
