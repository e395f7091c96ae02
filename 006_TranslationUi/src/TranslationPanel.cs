/*
 * Builds a Windows Forms panel that lets the user pick source and target languages and set
 * translation options inside a CAD host. It reads the language list from a pipe-separated file
 * whose folder comes from a host system variable. The constructor links a DocumentEventHandlers
 * object to the extension and to the panel, then runs setup in a fixed order: captions, language
 * lists, fonts, theme, layout and options. LoadTranslations fills three combo boxes and the
 * Translations map, retrying once after the extension ensures its config file exists. ApplyTheme
 * reads a host theme variable, recolours the control tree recursively, swaps icon sets and
 * attaches owner-draw painters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace TranslationUi
{
    public partial class TranslationPanel : UserControl
    {
        /// <summary>
        /// Static, so every panel instance shares it; each LoadTranslations call overwrites it with
        /// the host variable value, and a fixed file name is appended to it to locate the language
        /// file.
        /// </summary>
        private static string cachedFilePath;
        /// <summary>
        /// Numeric identifiers; ApplyButtonTexts and LoadTranslations pass literal numbers to
        /// GetLocalizedText rather than these names, so editing a value here does not change any
        /// caption set in this class.
        /// </summary>
        private const int TabTitleId = 61;
        private const int TranslateTabId = 63;
        private const int ShowOriginalId = 64;
        private const int RemoveTranslationId = 65;
        private const int MakeTranslatableId = 66;
        private const int MakeNotTranslatableId = 67;
        private const int ShowTranslatableId = 68;
        private const int ShowAllId = 69;
        private const int TranslateTextId = 70;
        private const int TranslateMTextId = 71;
        private const int TranslateMLeaderId = 72;
        private const int TranslateAttributeId = 73;
        private const int MarkAllId = 74;
        private const int UnmarkAllId = 75;
        private const int TranslateMarkedId = 76;
        private const int ShowSelectedId = 77;
        private const int OriSelectedId = 78;
        private const int SourceLabelId = 79;
        private const int SourceCaptionId = 80;
        private const int TargetCaptionId = 81;
        private const int OptionsCaptionId = 82;
        private const int RadioAId = 83;
        private const int RadioBId = 84;
        private const int RadioCId = 85;
        private const int CheckBoxId = 86;
        private const int HelpId = 93;
        private const int LanguagesId = 94;
        private const int HelpAltId = 95;
        private const int NotTranslatableId = 100;
        private const int ComboDefaultId = 126;
        private const int ShowNotTranslatableId = 134;
        private const int TradHelpId = 135;
        private const int TradLanguagesId = 136;
        private const int HelpExtraId = 137;
        private const int MarkedFilterId = 161;
        private const int ShowMarkedId = 162;
        private TableLayoutPanel editButtonsLayout;
        private TableLayoutPanel layerButtonsLayout;
        private TableLayoutPanel combinedLayout;
        private TableLayoutPanel buttonLayout;
        private TableLayoutPanel bottomButtonsLayout;
        private TableLayoutPanel footerLayout;
        /// <summary>
        /// Both hold lookup keys, not display names: LoadTranslations matches them against
        /// Translations keys (the second pipe field of each file line) and against fixed key
        /// strings.
        /// </summary>
        private string selectedSource;
        private string selectedLanguage;
        /// <summary>
        /// Source of the used-language list, the target mappings and the option values shown on the
        /// options tab; it must be set before LoadTranslations or LoadOptions run.
        /// </summary>
        private CadExtension translationData;
        private ComboBox sourceComboBox;
        private Label layerLabel;
        private TabControl mainTabs;
        private TabPage mainTab;
        private GroupBox pageGroup;
        private ComboBox usedLanguageComboBox;
        private Button pageBrowseButton;
        private Button editDeleteButton;
        private GroupBox layerGroup;
        private Button layerButton4;
        private Button layerButton3;
        private Button layerButton2;
        private Button layerButton1;
        private GroupBox editGroup;
        private Button editAddButton;
        private Button addTranslationButton;
        private TabPage optionsTab;
        private Button pageNewButton;
        private GroupBox displayGroup;
        private Label displayLabel;
        private RadioButton mTextRadio;
        private RadioButton textRadio;
        private RadioButton bothRadio;
        private CheckBox autoSaveCheck;
        private ToolTip toolTip;
        private GroupBox actionGroup;
        private Button bottomButton3;
        private Button bottomButton1;
        private Button makeNotTranslatableButton;
        private Button makeTranslatableButton;
        private Button languagesButton;
        private Button cancelButton;
        private Panel buttonPanel;
        private Panel footerPanel;
        private Button helpButton;
        private Button closeButton;
        private Label editLabel;
        private ComboBox targetComboBox;
        private Button defaultButton;
        private Button topButton4;
        private Button markAllButton;
        private Button bottomButton2;
        private Button editRemoveButton;
        private Button oriSelectedButton;
        private Button pageEditButton;
        private CheckBox autoSelectCheck;
        private CheckBox markCheck;
        private int iconSize = 1;
        /// <summary>
        /// Starts at 13 and is overwritten by ApplyTheme; if reading the host variable throws,
        /// ApplyTheme returns before the switch, so this default only names a value and applies no
        /// colours by itself.
        /// </summary>
        private int themeIndex = 13;
        /// <summary>
        /// LoadOptions clears this while it sets the radio buttons in code and sets it back to true
        /// afterwards.
        /// </summary>
        private bool isReady = true;
        /// <summary>
        /// Maps a file key to its display name, for example a line "p&gt;Name|key" gives
        /// Translations["key"] = "Name". LoadTranslations replaces the instance rather than
        /// clearing it, so a reference taken earlier keeps the old contents.
        /// </summary>
        public Dictionary<string, string> Translations = new Dictionary<string, string>();
        private IContainer components = null;
        /// <summary>
        /// Holds the same handler instance whose OnDocumentActivated method was subscribed;
        /// removing the delegate needs that instance, because a delegate built from a new object
        /// would not match.
        /// </summary>
        private DocumentEventHandlers documentHandlers;

        /// <summary>
        /// The order of steps matters: InitializeComponent must run before anything touches
        /// controls; translationData and selectedSource must be set before LoadTranslations, which
        /// calls methods on both; and LoadOptions runs last, so its values are not overwritten by
        /// the layout and theme steps.
        /// </summary>
        public TranslationPanel(string activeSource, string activeProfile, Dictionary<string, string> sourceMappings, CadExtension extension)
        {
            // The handler object is created first so it can carry the extension; translationData
            // is then read back from it, so the panel and the handlers share one extension
            // instance.
            DocumentEventHandlers handlers = new DocumentEventHandlers();
            handlers.Document = extension;
            handlers.Panel = this;
            this.InitializeComponent();
            ApplyButtonTexts();
            selectedSource = activeSource;
            selectedLanguage = activeProfile;
            translationData = handlers.Document;
            LoadTranslations();
            Font captionFont = SystemFonts.CaptionFont;
            ApplyFonts(this, captionFont);
            ApplyTheme();
            BuildLayout();
            ArrangeControls();
            // Resizing is routed to the shared handler object rather than to a method of this
            // panel.
            SizeChanged += new EventHandler(handlers.OnIdle);
            LoadOptions();
            LanlaZa.ApplicationServices.DocumentCollection documentManager = LanlaZa.ApplicationServices.Core.Application.DocumentManager;
            // The subscription is made on the application-wide document manager; Dispose removes
            // it, so a closed panel is not kept reachable by the manager.
            documentManager.DocumentBecameCurrent += new LanlaZa.ApplicationServices.DocumentCollectionEventHandler(handlers.OnDocumentActivated);
            documentHandlers = handlers;
        }
        /// <summary>
        /// Can be called again after construction: all three lists and the map are rebuilt from
        /// scratch, so repeated calls do not duplicate entries. A failure on the first pass
        /// triggers one rebuild after EnsureConfigFile, and a failure on that second pass reaches
        /// the caller.
        /// </summary>
        public void LoadTranslations()
        {
            sourceComboBox.Items.Clear();
            usedLanguageComboBox.Items.Clear();
            targetComboBox.Items.Clear();

            Translations = new Dictionary<string, string>();

            // Read outside the try block, so a missing variable or a non-string value throws
            // straight to the caller with no retry.
            cachedFilePath = (string)LanlaZa.ApplicationServices.Core.Application.GetSystemVariable(StringTable.StringAt5080Len36());
            // These fixed entries are added before any file entries, so they always sit at index 0
            // of their lists.
            sourceComboBox.Items.Add(StringTable.StringAt862Len8());
            usedLanguageComboBox.Items.Add(StringTable.StringAt2642Len16());
            // Fetched once before the try block; both passes reuse this list, so an exception here
            // is not retried.
            List<string> usedLanguages = translationData.ListUsedLanguages(false, true);
            try
            {
                // Each non-empty line must contain a '|' and a '>' in its first field; a line
                // lacking either, or a key already seen, throws and sends control to the catch
                // block with the lists partly filled.
                foreach (string line in File.ReadLines(cachedFilePath + StringTable.StringAt4646Len30()))
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] lineParts = line.Split('|');
                        string[] nameParts = lineParts[0].Split('>');
                        // Dictionary.Add throws ArgumentException on a duplicate key, so two lines
                        // sharing a second field end this pass.
                        Translations.Add(lineParts[1], nameParts[1]);
                        sourceComboBox.Items.Add(nameParts[1]);
                        targetComboBox.Items.Add(nameParts[1]);
                    }
                }
                foreach (string language in usedLanguages)
                {
                    // Target mappings use the same "prefix>Name|key" layout as file lines; only
                    // the part after '>' in the first field is shown in the used-language list.
                    string mapping = translationData.TargetMappings[language];
                    string[] mappingParts = mapping.Split('|');
                    string[] mappingNameParts = mappingParts[0].Split('>');
                    usedLanguageComboBox.Items.Add(mappingNameParts[1]);
                }
            }
            catch
            {
                // The catch takes every exception, so the rebuild starts by asking the extension
                // to create or repair its config file, then resets all lists and the map so
                // entries from the failed pass are discarded.
                translationData.EnsureConfigFile();
                sourceComboBox.Items.Clear();
                usedLanguageComboBox.Items.Clear();
                targetComboBox.Items.Clear();
                Translations = new Dictionary<string, string>();
                // Same parsing as the first pass but unguarded; another malformed line or
                // duplicate key now throws out of LoadTranslations and, during construction, out
                // of the constructor.
                foreach (string line in File.ReadLines(cachedFilePath + StringTable.StringAt4646Len30()))
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        string[] lineParts = line.Split('|');
                        string[] nameParts = lineParts[0].Split('>');
                        Translations.Add(lineParts[1], nameParts[1]);
                        sourceComboBox.Items.Add(nameParts[1]);
                        targetComboBox.Items.Add(nameParts[1]);
                    }
                }
                foreach (string language in usedLanguages)
                {
                    string mapping = translationData.TargetMappings[language];
                    string[] mappingParts = mapping.Split('|');
                    string[] mappingNameParts = mappingParts[0].Split('>');
                    usedLanguageComboBox.Items.Add(mappingNameParts[1]);
                }
            }
            // Two different key strings both select the same fixed entry that was added first to
            // sourceComboBox, so either spelling of the key maps to one item.
            if (selectedSource.Equals(StringTable.StringAt862Len8()) || selectedSource.Equals(StringTable.StringAt2174Len8()))
            {
                sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(StringTable.StringAt862Len8());
            }
            else if (Translations.ContainsKey(selectedSource))
            {
                // Looks the key up in Translations and selects its display name in the list; a key
                // that is not in the map leaves the source list with no selection.
                sourceComboBox.SelectedIndex = sourceComboBox.Items.IndexOf(Translations[selectedSource]);
            }
            // The language key is lower-cased before comparing, so any letter case of the fixed
            // key selects the fixed entry.
            if (selectedLanguage.ToLower().Equals(StringTable.StringAt2622Len6()))
            {
                usedLanguageComboBox.SelectedIndex = usedLanguageComboBox.Items.IndexOf(StringTable.StringAt2642Len16());
                // targetComboBox may not contain this entry, so the index is checked before
                // assigning, because assigning -1 would clear the selection rather than fail.
                int index = targetComboBox.Items.IndexOf(StringTable.StringAt2642Len16());
                if (index != -1) { targetComboBox.SelectedIndex = index; }
            }
            else
            {
                // A language key that is neither the fixed key nor a file key leaves both lists
                // unselected.
                if (Translations.ContainsKey(selectedLanguage))
                {
                    usedLanguageComboBox.SelectedIndex = usedLanguageComboBox.Items.IndexOf(Translations[selectedLanguage]);
                    targetComboBox.SelectedIndex = targetComboBox.Items.IndexOf(Translations[selectedLanguage]);
                }
            }
            // Appended after the selections are made, so it never shifts the indices chosen above;
            // it is added only to the target list.
            targetComboBox.Items.Add(CadExtension.GetLocalizedText(126));
        }
        /// <summary>
        /// Tab captions are padded on both sides with the same string. Some controls share a text
        /// id: cancelButton and closeButton both use 93, and languagesButton and helpButton both
        /// use 94.
        /// </summary>
        private void ApplyButtonTexts()
        {
            mainTab.Text = StringTable.StringAt1310Len6() + CadExtension.GetLocalizedText(61) + StringTable.StringAt1310Len6();
            optionsTab.Text = StringTable.StringAt1310Len6() + CadExtension.GetLocalizedText(62) + StringTable.StringAt1310Len6();
            editGroup.Text = CadExtension.GetLocalizedText(65);
            layerGroup.Text = CadExtension.GetLocalizedText(66);
            actionGroup.Text = CadExtension.GetLocalizedText(64);
            pageGroup.Text = CadExtension.GetLocalizedText(100);
            displayGroup.Text = CadExtension.GetLocalizedText(82);
            toolTip.SetToolTip(pageNewButton, CadExtension.GetLocalizedText(67));
            toolTip.SetToolTip(pageBrowseButton, CadExtension.GetLocalizedText(68));
            toolTip.SetToolTip(bottomButton3, CadExtension.GetLocalizedText(72));
            toolTip.SetToolTip(bottomButton1, CadExtension.GetLocalizedText(71));
            toolTip.SetToolTip(makeNotTranslatableButton, CadExtension.GetLocalizedText(70));
            toolTip.SetToolTip(makeTranslatableButton, CadExtension.GetLocalizedText(69));
            toolTip.SetToolTip(editAddButton, CadExtension.GetLocalizedText(73));
            toolTip.SetToolTip(addTranslationButton, CadExtension.GetLocalizedText(74));
            toolTip.SetToolTip(editDeleteButton, CadExtension.GetLocalizedText(75));
            toolTip.SetToolTip(layerButton1, CadExtension.GetLocalizedText(76));
            toolTip.SetToolTip(layerButton2, CadExtension.GetLocalizedText(77));
            toolTip.SetToolTip(layerButton3, CadExtension.GetLocalizedText(78));
            toolTip.SetToolTip(layerButton4, CadExtension.GetLocalizedText(79));
            toolTip.SetToolTip(cancelButton, CadExtension.GetLocalizedText(93));
            toolTip.SetToolTip(languagesButton, CadExtension.GetLocalizedText(94));
            toolTip.SetToolTip(closeButton, CadExtension.GetLocalizedText(93));
            toolTip.SetToolTip(helpButton, CadExtension.GetLocalizedText(94));
            toolTip.SetToolTip(markAllButton, CadExtension.GetLocalizedText(134));
            toolTip.SetToolTip(topButton4, CadExtension.GetLocalizedText(135));
            toolTip.SetToolTip(bottomButton2, CadExtension.GetLocalizedText(136));
            toolTip.SetToolTip(editRemoveButton, CadExtension.GetLocalizedText(137));
            toolTip.SetToolTip(pageEditButton, CadExtension.GetLocalizedText(161));
            toolTip.SetToolTip(oriSelectedButton, CadExtension.GetLocalizedText(162));
            layerLabel.Text = CadExtension.GetLocalizedText(80);
            editLabel.Text = CadExtension.GetLocalizedText(81);
            bothRadio.Text = CadExtension.GetLocalizedText(84);
            textRadio.Text = CadExtension.GetLocalizedText(85);
            mTextRadio.Text = CadExtension.GetLocalizedText(86);
            autoSaveCheck.Text = CadExtension.GetLocalizedText(87);
            autoSelectCheck.Text = CadExtension.GetLocalizedText(170);
            markCheck.Text = CadExtension.GetLocalizedText(180);
            displayLabel.Text = CadExtension.GetLocalizedText(83);
            defaultButton.Text = CadExtension.GetLocalizedText(106);
        }
        /// <summary>
        /// Copies three extension flags into the check boxes as the code pairs them; note that
        /// autoSaveCheck shows ApplyToSelection. Each radio button is checked only when its Tag
        /// string equals InstallPath; if none matches, all three end up unchecked.
        /// </summary>
        public void LoadOptions()
        {
            autoSaveCheck.Checked = translationData.ApplyToSelection;
            autoSelectCheck.Checked = translationData.KeepOriginals;
            markCheck.Checked = translationData.ReplaceEntities;
            isReady = false;
            // Every radio button needs a non-null Tag, because ToString is called on it directly.
            mTextRadio.Checked = mTextRadio.Tag.ToString().Equals(translationData.InstallPath);
            textRadio.Checked = textRadio.Tag.ToString().Equals(translationData.InstallPath);
            bothRadio.Checked = bothRadio.Tag.ToString().Equals(translationData.InstallPath);
            isReady = true;
        }
        /// <summary>
        /// Walks the control tree depth-first. Only the listed control types with non-empty Text
        /// get the font, but recursion happens for every control that has children, so a plain
        /// Panel keeps its font while its labels and buttons change.
        /// </summary>
        private void ApplyFonts(Control parent, Font font)
        {
            IEnumerator enumerator = parent.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Control control = (Control)enumerator.Current;
                    if (control is Label || control is Button || control is TextBox || control is ComboBox || control is TabPage || control is GroupBox || control is TabControl)
                    {
                        if (!string.IsNullOrEmpty(control.Text))
                        {
                            control.Font = font;
                        }
                    }
                    if (control.Controls.Count > 0)
                    {
                        ApplyFonts(control, font);
                    }
                }
            }
            finally
            {
                // Disposes the enumerator if it supports disposal, which is the same clean-up a
                // foreach loop performs.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// An exception while reading or casting the variable returns early and leaves the
        /// controls' default colours; a boxed value that is not exactly an int also fails the cast.
        /// Values other than 11, 12 and 13 match no case and apply nothing.
        /// </summary>
        public void ApplyTheme()
        {
            try
            {
                themeIndex = (int)LanlaZa.ApplicationServices.Core.Application.GetSystemVariable(StringTable.ColorThemeVariable());
            }
            catch
            {
                return;
            }
            switch (themeIndex)
            {
                // Cases 11 and 13 differ only in their three colours and both use the dark icon
                // set; case 12 is the only branch that uses the light icons.
                case 11:
                    ApplyThemeColors(this, Color.FromArgb(95, 95, 95), Color.White, Color.FromArgb(80, 80, 80));
                    SetDarkIcons();
                    // Sends both labels to the back of their parent's z-order after recolouring,
                    // so any sibling control that overlaps them is drawn on top.
                    layerLabel.SendToBack();
                    editLabel.SendToBack();
                    break;
                case 12:
                    ApplyThemeColors(this, Color.FromArgb(240, 240, 240), Color.Black, Color.FromArgb(220, 220, 220));
                    SetLightIcons();
                    layerLabel.SendToBack();
                    editLabel.SendToBack();
                    break;
                case 13:
                    ApplyThemeColors(this, Color.FromArgb(59, 68, 83), Color.White, Color.FromArgb(34, 41, 51));
                    SetDarkIcons();
                    layerLabel.SendToBack();
                    editLabel.SendToBack();
                    break;
            }
        }
        /// <summary>
        /// Every descendant gets the same back and fore colours. Buttons are switched to flat style
        /// with a 2-pixel border, and group boxes and tab controls get paint handlers before
        /// recursion reaches their children.
        /// </summary>
        private void ApplyThemeColors(Control parent, Color backColor, Color foreColor, Color borderColor)
        {
            IEnumerator enumerator = parent.Controls.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Control control = (Control)enumerator.Current;
                    control.BackColor = backColor;
                    control.ForeColor = foreColor;
                    if (control is Button)
                    {
                        Button button = (Button)control;
                        button.FlatStyle = FlatStyle.Flat;
                        button.FlatAppearance.BorderColor = borderColor;
                        button.FlatAppearance.BorderSize = 2;
                    }
                    else if (control is GroupBox)
                    {
                        HookGroupBoxPaint((GroupBox)control, borderColor);
                    }
                    else if (control is TabControl)
                    {
                        TabControl tabs = (TabControl)control;
                        tabs.Appearance = TabAppearance.Buttons;
                        // The arguments are passed in the order back, border, fore, so the
                        // painter's SelectedColor receives borderColor and its BorderColor
                        // receives foreColor.
                        HookTabPaint(tabs, backColor, borderColor, foreColor);
                    }
                    if (control.Controls.Count > 0)
                    {
                        ApplyThemeColors(control, backColor, foreColor, borderColor);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// The painter captures the group box and the colour; the Paint subscription keeps the
        /// painter alive for as long as the group box exists.
        /// </summary>
        private void HookGroupBoxPaint(GroupBox groupBox, Color frameColor)
        {
            GroupBoxPainter painter = new GroupBoxPainter();
            painter.Frame = groupBox;
            painter.FrameColor = frameColor;
            painter.Frame.Paint += new PaintEventHandler(painter.OnPaint);
        }
        /// <summary>
        /// Assigns the same set of buttons as SetLightIcons, so a button added to one method must
        /// also be added to the other, or its icon would not change when the theme switches.
        /// cancelButton and closeButton share one image, and languagesButton and helpButton share
        /// another.
        /// </summary>
        private void SetDarkIcons()
        {
            addTranslationButton.Image = PRIDAVAN.Properties.Resources.dk_AddTranslation;
            editAddButton.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_all;
            editDeleteButton.Image = PRIDAVAN.Properties.Resources.dk_RemoveTranslation;
            pageNewButton.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_show;
            pageBrowseButton.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_ori;
            makeTranslatableButton.Image = PRIDAVAN.Properties.Resources.dk_MakeTranslatable;
            makeNotTranslatableButton.Image = PRIDAVAN.Properties.Resources.dk_MakeNotTranslatable;
            bottomButton1.Image = PRIDAVAN.Properties.Resources.dk_ShowTranslatable;
            bottomButton3.Image = PRIDAVAN.Properties.Resources.dk_ShowAll;
            layerButton1.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_mtext;
            layerButton2.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_text;
            layerButton3.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_mleader;
            layerButton4.Image = PRIDAVAN.Properties.Resources.dk_lg_translate_attribute;
            editRemoveButton.Image = PRIDAVAN.Properties.Resources.dk_lg_translateallmarked;
            pageEditButton.Image = PRIDAVAN.Properties.Resources.dk_lg_showselected;
            oriSelectedButton.Image = PRIDAVAN.Properties.Resources.dk_lg_oriselected;
            markAllButton.Image = PRIDAVAN.Properties.Resources.dk_lg_markall;
            topButton4.Image = PRIDAVAN.Properties.Resources.dk_lg_unmarkall;
            bottomButton2.Image = PRIDAVAN.Properties.Resources.dk_lg_shownottranslatable;
            cancelButton.Image = PRIDAVAN.Properties.Resources.dk_lg_tradhelp;
            closeButton.Image = PRIDAVAN.Properties.Resources.dk_lg_tradhelp;
            languagesButton.Image = PRIDAVAN.Properties.Resources.dk_lg_tradlanguages;
            helpButton.Image = PRIDAVAN.Properties.Resources.dk_lg_tradlanguages;
        }
        private void SetLightIcons()
        {
            addTranslationButton.Image = PRIDAVAN.Properties.Resources.AddTranslation;
            editAddButton.Image = PRIDAVAN.Properties.Resources.lg_translate_all;
            editDeleteButton.Image = PRIDAVAN.Properties.Resources.RemoveTranslation;
            pageNewButton.Image = PRIDAVAN.Properties.Resources.lg_translate_show;
            pageBrowseButton.Image = PRIDAVAN.Properties.Resources.lg_translate_ori;
            makeTranslatableButton.Image = PRIDAVAN.Properties.Resources.MakeTranslatable;
            makeNotTranslatableButton.Image = PRIDAVAN.Properties.Resources.MakeNotTranslatable;
            bottomButton1.Image = PRIDAVAN.Properties.Resources.ShowTranslatable;
            bottomButton3.Image = PRIDAVAN.Properties.Resources.ShowAll;
            layerButton1.Image = PRIDAVAN.Properties.Resources.lg_translate_mtext;
            layerButton2.Image = PRIDAVAN.Properties.Resources.lg_translate_text;
            layerButton3.Image = PRIDAVAN.Properties.Resources.lg_translate_mleader;
            layerButton4.Image = PRIDAVAN.Properties.Resources.lg_translate_attribute;
            editRemoveButton.Image = PRIDAVAN.Properties.Resources.lg_translateallmarked;
            pageEditButton.Image = PRIDAVAN.Properties.Resources.lg_showselected;
            oriSelectedButton.Image = PRIDAVAN.Properties.Resources.lg_oriselected;
            markAllButton.Image = PRIDAVAN.Properties.Resources.lg_markall;
            topButton4.Image = PRIDAVAN.Properties.Resources.lg_unmarkall;
            bottomButton2.Image = PRIDAVAN.Properties.Resources.lg_shownottranslatable;
            cancelButton.Image = PRIDAVAN.Properties.Resources.lg_tradhelp;
            closeButton.Image = PRIDAVAN.Properties.Resources.lg_tradhelp;
            languagesButton.Image = PRIDAVAN.Properties.Resources.lg_tradlanguages;
            helpButton.Image = PRIDAVAN.Properties.Resources.lg_tradlanguages;
        }
        /// <summary>
        /// DrawMode must be OwnerDrawFixed, or the TabControl never raises DrawItem and the
        /// painter's handler is not called.
        /// </summary>
        private void HookTabPaint(TabControl tabs, Color backgroundColor, Color selectedColor, Color borderColor)
        {
            TabPainter painter = new TabPainter();
            painter.Tabs = tabs;
            painter.BackgroundColor = backgroundColor;
            painter.SelectedColor = selectedColor;
            painter.BorderColor = borderColor;
            painter.Tabs.DrawMode = TabDrawMode.OwnerDrawFixed;
            painter.Tabs.DrawItem += new DrawItemEventHandler(painter.OnDrawItem);
        }
    }
}
