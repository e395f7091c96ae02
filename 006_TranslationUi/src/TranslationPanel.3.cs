namespace TranslationUi
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TranslationPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Compares the entry's translated value with the shown selection text. SelectedItem must
        /// not be null here, or ToString throws.
        /// </summary>
        private bool MatchesLayerItem(KeyValuePair<string, string> x)
        {
            return x.Value == layerComboBox.SelectedItem.ToString();
        }

        private bool MatchesLinetypeItem(KeyValuePair<string, string> x)
        {
            return x.Value == linetypeComboBox.SelectedItem.ToString();
        }

        private bool MatchesColorItem(KeyValuePair<string, string> x)
        {
            return x.Value == colorComboBox.SelectedItem.ToString();
        }

        private bool MatchesLayerEntry(KeyValuePair<string, string> x)
        {
            return x.Value == layerComboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Holds the panel and document the event callbacks act on, so the callbacks can reach
        /// them.
        /// </summary>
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
                // Only reload when a drawing with a database is active; otherwise the profile and
                // translations stay as they were.
                var activeDocument = LanlaZa.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                if (activeDocument != null && activeDocument.Database != null)
                {
                    // A negative result from Initialize aborts the reload, so the panel keeps its
                    // previous language and translations.
                    if (Document.Initialize() < 0)
                    {
                        return;
                    }
                    // The language must be set before LoadTranslations runs, because the
                    // translations are loaded for the active profile.
                    Panel.selectedLanguage = Document.ActiveProfile;
                    Panel.LoadTranslations();
                }
            }
        }

        private sealed class GroupBoxPainter
        {
            public GroupBox Frame;
            public Color FrameColor;
        }

        private sealed class TabPainter
        {
            public TabControl Tabs;
            public Color BackgroundColor;
            public Color SelectedColor;
            public Color BorderColor;
        }
    }
}
