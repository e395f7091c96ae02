/*
 * Provides helpers for the translation panel: predicates that test a key/value pair's value
 * against the text selected in one of three combo boxes, a handler holder that refreshes the panel
 * on idle and reloads translations when a document becomes active, and painters for owner-drawn
 * group boxes and tabs. The handler holder and painters get their targets and colours from public
 * fields, which must be set before their methods run.
 */
namespace TranslationUi
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TranslationPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Only the pair's Value is compared, against the ToString of the current selection. A
        /// combo box with no selection gives a null SelectedItem, and the call throws.
        /// </summary>
        private bool MatchesUsedLanguageItem(KeyValuePair<string, string> x)
        {
            return x.Value == usedLanguageComboBox.SelectedItem.ToString();
        }

        private bool MatchesTargetItem(KeyValuePair<string, string> x)
        {
            return x.Value == targetComboBox.SelectedItem.ToString();
        }

        private bool MatchesSourceItem(KeyValuePair<string, string> x)
        {
            return x.Value == sourceComboBox.SelectedItem.ToString();
        }

        private bool MatchesUsedLanguageEntry(KeyValuePair<string, string> x)
        {
            return x.Value == usedLanguageComboBox.SelectedItem.ToString();
        }

        private sealed class DocumentEventHandlers
        {
            public TranslationPanel Panel;
            public CadExtension Document;

            internal void OnIdle(object sender, EventArgs e)
            {
                Panel.RefreshOnIdle();
            }

            internal void OnDocumentActivated(object sender, LanlaZa.ApplicationServices.DocumentCollectionEventArgs e)
            {
                // The handler does work only when there is an active document with a database;
                // otherwise the panel is left unchanged.
                var activeDocument = LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (activeDocument != null && activeDocument.Database != null)
                {
                    // A negative result from Initialize ends the handler before the profile or
                    // translations are touched.
                    if (Document.Initialize() < 0)
                    {
                        return;
                    }
                    Panel.selectedLanguage = Document.ActiveProfile;
                    Panel.LoadTranslations();
                }
            }
        }

        private sealed class GroupBoxPainter
        {
            public GroupBox Frame;
            public Color FrameColor;

            /// <summary>Draws the frame in its colour, broken behind the caption.</summary>
            internal void OnPaint(object sender, PaintEventArgs e)
            {
                // The caption size sets both the frame offset and the blanked patch. For example,
                // with a 40 by 16 caption, the top edge is drawn at y 8 and a 40 by 16 patch at x
                // 6 is filled over it.
                Size caption = TextRenderer.MeasureText(Frame.Text, Frame.Font);
                // One pixel is taken off the width and height so the right and bottom outline
                // stays inside the control.
                using (Pen pen = new Pen(FrameColor))
                    e.Graphics.DrawRectangle(pen, 0, caption.Height / 2, Frame.Width - 1, Frame.Height - caption.Height / 2 - 1);
                using (SolidBrush back = new SolidBrush(Frame.BackColor))
                    e.Graphics.FillRectangle(back, 6, 0, caption.Width, caption.Height);
                TextRenderer.DrawText(e.Graphics, Frame.Text, Frame.Font, new Point(6, 0), Frame.ForeColor);
            }
        }

        private sealed class TabPainter
        {
            public TabControl Tabs;
            public Color BackgroundColor;
            public Color SelectedColor;
            public Color BorderColor;

            /// <summary>Fills the tab, in the selected colour when it is the selected one, and frames it.</summary>
            internal void OnDrawItem(object sender, DrawItemEventArgs e)
            {
                Rectangle bounds = Tabs.GetTabRect(e.Index);
                // The fill colour is chosen per index, so only the tab at SelectedIndex gets
                // SelectedColor.
                using (SolidBrush fill = new SolidBrush(e.Index == Tabs.SelectedIndex ? SelectedColor : BackgroundColor))
                    e.Graphics.FillRectangle(fill, bounds);
                using (Pen pen = new Pen(BorderColor))
                    e.Graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                TextRenderer.DrawText(e.Graphics, Tabs.TabPages[e.Index].Text, Tabs.Font, bounds, Tabs.ForeColor);
            }
        }
    }
}
