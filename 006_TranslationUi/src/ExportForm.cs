/*
 * Shows a dialog listing entries read from a text file next to the running assembly and pre-checks
 * those whose key appears in the passed Translations. On OK it rebuilds Translations from the
 * checked entries, mapping each key to its display text. Depending on the constructor used, it
 * also writes the checked raw lines to a file in OutputFolder. The entries list and the checked
 * list share indexes, so Load must fill both before OK is pressed. TextItem and
 * SentenceTranslation are plain id/content holders.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TranslationUi
{

    public class ExportForm : Form
    {
        /// <summary>
        /// On input, its keys decide which items start checked; after a successful OK it is
        /// replaced by a new dictionary of checked key to display text.
        /// </summary>
        public Dictionary<string, string> Translations = new Dictionary<string, string>();
        /// <summary>
        /// Raw lines in the same order as cblAttribs items, so entries[i] is the source line of
        /// item i.
        /// </summary>
        List<string> entries = new List<string>();
        /// <summary>
        /// When false, OK only builds the dictionary and writes no file.
        /// </summary>
        bool saveToFile = true;
        /// <summary>
        /// Folder taken from a host application system variable in both constructors; the output
        /// file is written here.
        /// </summary>
        public string OutputFolder = "";
        private System.ComponentModel.IContainer components = null;
        private Label lbAttrib;
        private CheckedListBox cblAttribs;
        private Button btnOK;
        private Button btnCancel;

        public ExportForm(Dictionary<string, string> translations)
        {
            SetIcon();
            InitializeComponent();
            saveToFile = true;
            this.Text = CadExtension.GetLocalizedText(0x24);
            lbAttrib.Text = CadExtension.GetLocalizedText(0xa7);
            // Widens the form when the localized label is wider than the form, keeping a left
            // margin on both sides; e.g. label X 12 and text width 250 give 274, so the form and
            // list both grow by 274 minus the old width.
            int intX = TextRenderer.MeasureText(lbAttrib.Text, lbAttrib.Font).Width;
            int intWid = lbAttrib.Location.X * 2 + intX;
            if (intWid > this.Width)
            {
                int intOldWid = this.Width;
                this.Width = intWid;
                intOldWid = this.Width - intOldWid;
                cblAttribs.Width += intOldWid;
            }
            btnOK.Text = CadExtension.GetLocalizedText(0x2b);
            btnCancel.Text = CadExtension.GetLocalizedText(0x2c);
            Translations = translations;
            OutputFolder = (string)LanlaZa.ApplicationServices.Core.Application.GetSystemVariable(StringTable.StringAt5080Len36());
        }

        /// <summary>
        /// Same setup as the other constructor, except saveSelection decides whether OK writes the
        /// file.
        /// </summary>
        public ExportForm(Dictionary<string, string> translations, bool saveSelection)
        {
            SetIcon();
            InitializeComponent();
            saveToFile = saveSelection;
            this.Text = CadExtension.GetLocalizedText(0x24);
            lbAttrib.Text = CadExtension.GetLocalizedText(0xa7);
            int intX = TextRenderer.MeasureText(lbAttrib.Text, lbAttrib.Font).Width;
            int intWid = lbAttrib.Location.X * 2 + intX;
            if (intWid > this.Width)
            {
                int intOldWid = this.Width;
                this.Width = intWid;
                intOldWid = this.Width - intOldWid;
                cblAttribs.Width += intOldWid;
            }
            btnOK.Text = CadExtension.GetLocalizedText(0x2b);
            btnCancel.Text = CadExtension.GetLocalizedText(0x2c);
            Translations = translations;
            OutputFolder = (string)LanlaZa.ApplicationServices.Core.Application.GetSystemVariable(StringTable.StringAt5080Len36());
        }

        /// <summary>
        /// Any failure to read the executable's icon is swallowed, leaving the default form icon.
        /// </summary>
        void SetIcon()
        {
            try
            {
                this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each line must hold a '|' and, before it, a '&gt;'; e.g. "a&gt;b|k" shows "b" with key
        /// "k". A line lacking either makes the indexing throw.
        /// </summary>
        void ExportForm_Load(object sender, EventArgs e)
        {
            string strDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            IEnumerable<string> strTexts = File.ReadLines(Path.Combine(strDir, StringTable.StringAt4638Len38()));
            foreach (string line in strTexts)
            {
                string[] strTxt = line.Split('|');
                string[] strTxtLang = strTxt[0].Split('>');
                string strTxtIt = strTxt[1];
                cblAttribs.Items.Add(strTxtLang[1]);
                if (Translations.ContainsKey(strTxtIt))
                {
                    // The item just added is the last one, so its index is Count - 1.
                    cblAttribs.SetItemChecked(cblAttribs.Items.Count - 1, true);
                }
                entries.Add(line);
            }
        }

        void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void OK_Click(object sender, EventArgs e)
        {
            // With nothing checked a message is shown and the form stays open.
            if (cblAttribs.CheckedItems.Count == 0)
            {
                MessageBox.Show(CadExtension.GetLocalizedText(0x31), StringTable.StringAt802Len20());
            }
            else
            {
                // Set before Close so a caller using ShowDialog receives OK.
                this.DialogResult = DialogResult.OK;
                Dictionary<string, string> dKeyTexts = new Dictionary<string, string>();
                if (saveToFile)
                {
                    // This StreamWriter constructor creates the file or overwrites an existing
                    // one.
                    using (StreamWriter sw = new StreamWriter(Path.Combine(OutputFolder, StringTable.StringAt4646Len30())))
                    {
                        for (int intI = 0; intI < cblAttribs.Items.Count; intI++)
                        {
                            if (cblAttribs.GetItemChecked(intI))
                            {
                                sw.WriteLine(entries[intI]);
                                string[] strTxt = entries[intI].Split('|');
                                string[] strTxtLang = strTxt[0].Split('>');
                                // Dictionary.Add throws if two checked lines share the same key.
                                dKeyTexts.Add(strTxt[1], strTxtLang[1]);
                            }
                        }
                    }
                }
                else
                {
                    for (int intI = 0; intI < cblAttribs.Items.Count; intI++)
                    {
                        if (cblAttribs.GetItemChecked(intI))
                        {
                            string[] strTxt = entries[intI].Split('|');
                            string[] strTxtLang = strTxt[0].Split('>');
                            dKeyTexts.Add(strTxt[1], strTxtLang[1]);
                        }
                    }
                }
                // Replaces the reference, so the dictionary passed to the constructor is left
                // unchanged.
                Translations = dKeyTexts;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls; the label and button texts set here are replaced by
        /// localized text in the constructors. Cancel's DialogResult closes a modally shown form
        /// without a click handler.
        /// </summary>
        void InitializeComponent()
        {
			lbAttrib = new Label();
			cblAttribs = new CheckedListBox();
			btnOK = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			lbAttrib.AutoSize = true;
			lbAttrib.Font = new Font(StringTable.StringAt12294Len40(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			lbAttrib.Location = new Point(12, 18);
			lbAttrib.Name = StringTable.StringAt11308Len22();
			lbAttrib.Size = new Size(45, 13);
			lbAttrib.TabIndex = 3;
			lbAttrib.Text = StringTable.StringAt2808Len12();
			cblAttribs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			cblAttribs.FormattingEnabled = true;
			cblAttribs.Location = new Point(12, 43);
			cblAttribs.Name = StringTable.StringAt6340Len40();
			cblAttribs.Size = new Size(192, 364);
			cblAttribs.TabIndex = 2;
			btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			btnOK.Location = new Point(12, 425);
			btnOK.Name = StringTable.StringAt3306Len16();
			btnOK.Size = new Size(69, 34);
			btnOK.TabIndex = 7;
			btnOK.Text = StringTable.StringAt14274Len14();
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(OK_Click);
			btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(135, 425);
			btnCancel.Name = StringTable.StringAt13056Len18();
			btnCancel.Size = new Size(69, 34);
			btnCancel.TabIndex = 6;
			btnCancel.Text = StringTable.StringAt13628Len14();
			btnCancel.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6, 13);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(220, 471);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
			this.Controls.Add(lbAttrib);
			this.Controls.Add(cblAttribs);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.StringAt15342Len32();
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = StringTable.StringAt1102Len18();
			this.Load += new EventHandler(ExportForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

    }

    /// <summary>
    /// Holds an integer id and text content; the default constructor gives 0 and an empty string.
    /// </summary>
    public class TextItem
    {

        public int Id
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public TextItem()
        {
            Id = 0;
            Content = "";
        }

        public TextItem(int id, string content)
        {
            Id = id;
            Content = content;
        }

    }

    /// <summary>
    /// Holds one translation's id, the id of its sentence, a language id and the translated text.
    /// </summary>
    public class SentenceTranslation
    {

        public int Id
        {
            get;
            set;
        }

        public int id_Sentence
        {
            get;
            set;
        }

        public string id_Language
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public SentenceTranslation()
        {
            Id = 0;
            id_Sentence = 0;
            // The default language id comes from the string table rather than being empty.
            id_Language = (StringTable.StringAt24Len4());
            Content = "";
        }

        public SentenceTranslation(int id, int sentenceId, string languageId, string content)
        {
            Id = id;
            id_Sentence = sentenceId;
            id_Language = languageId;
            Content = content;
        }

    }

}
