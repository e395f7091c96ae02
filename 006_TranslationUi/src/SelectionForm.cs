/*
 * Lists entries read from a text file that sits beside the executing assembly and lets the user
 * check some of them and pick export options. The constructor sets the localized captions. The
 * Load event then fills the list and shows the public option fields, so a caller can set those
 * fields after construction but before showing the form. On Save, the options are copied back into
 * the same public fields. The full source lines of the checked entries are written to a file in
 * OutputFolder, and DialogResult OK tells the caller to read the results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace TranslationUi {
    // Formulaire répertoire
    public partial class SelectionForm : Form {
        /// <summary>
        /// Only the values of this dictionary are consulted, to pre-check entries. The constructor
        /// replaces the default instance with the caller's dictionary.
        /// </summary>
        public Dictionary<string, string> ValueLookup = new Dictionary<string, string>();
        /// <summary>
        /// Holds the Tag string of one of the three mode radio buttons. ApplyOptions reads it and
        /// ReadOptions writes it. The default equals the full-mode Tag.
        /// </summary>
        public string SelectedMode = StringTable.StringAt1854Len2();
        public bool SelectedOnly = false;
        public bool IncludeHeader = true;
        public bool IncludeFooter = true;
        public string OutputFolder = "";
        /// <summary>
        /// Raw file lines kept at the same index as their list box items. Save_Click relies on this
        /// to map a checked index back to its line.
        /// </summary>
        private List<string> entries = new List<string>();
        private CadExtension cadExtension;

        // Usage : Constructeur.
        public SelectionForm(CadExtension extension, Dictionary<string, string> valueLookup) {
            this.LoadIcon();
            this.InitializeComponent();
            // These captions overwrite the designer texts, so they must come after
            // InitializeComponent creates the controls.
            this.Text = CadExtension.GetLocalizedText(62);
            this.lblCaption.Text = CadExtension.GetLocalizedText(36);
            this.grpOptions.Text = CadExtension.GetLocalizedText(37);
            this.lblHint.Text = CadExtension.GetLocalizedText(38);
            this.rbNoneMode.Text = CadExtension.GetLocalizedText(39);
            this.rbFullMode.Text = CadExtension.GetLocalizedText(41);
            this.rbPartialMode.Text = CadExtension.GetLocalizedText(40);
            this.chkSelectedOnly.Text = CadExtension.GetLocalizedText(87);
            this.chkIncludeHeader.Text = CadExtension.GetLocalizedText(170);
            this.chkIncludeFooter.Text = CadExtension.GetLocalizedText(180);
            this.btnSave.Text = CadExtension.GetLocalizedText(43);
            this.btnCancel.Text = CadExtension.GetLocalizedText(44);
            this.btnPreview.Text = CadExtension.GetLocalizedText(106);
            this.ValueLookup = valueLookup;
            this.cadExtension = extension;
        }

        // Usage : Chargement du logo de l'application.
        private void LoadIcon() {
            // If icon extraction fails, the error is swallowed and the form keeps its default
            // icon.
            try {
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            } catch (System.Exception) {
            }
        }

        // Usage : Lecture du répertoire.
        private void LoadEntries() {
            string d = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Each line needs a '|' and, before it, a '>', or indexing throws and loading stops.
            // For example, "a>b|c" shows "b" and is pre-checked when "c" is one of ValueLookup's
            // values.
            foreach (string e in File.ReadLines(Path.Combine(d, StringTable.StringAt4638Len38()))) {
                string[] f = e.Split('|');
                string[] g = f[0].Split('>');
                string h = f[1];
                this.lstEntries.Items.Add(g[1]);
                if (this.ValueLookup.ContainsValue(h)) {
                    // Count - 1 is the index of the item just added.
                    this.lstEntries.SetItemChecked(this.lstEntries.Items.Count - 1, true);
                }
                this.entries.Add(e);
            }
        }

        // Usage : Chargement de la fenêtre.
        private void SelectionForm_Load(object d, EventArgs e) {
            // Runs on Load rather than in the constructor, so fields set by the caller in between
            // are honoured.
            this.LoadEntries();
            this.ApplyOptions();
        }

        // Usage : Affichage des options dans la fenêtre.
        private void ApplyOptions() {
            // If SelectedMode matches none of the three strings, no button is changed and the
            // designer's default full mode stays checked.
            if (this.SelectedMode == StringTable.StringAt600Len2()) {
                this.rbNoneMode.Checked = true;
            } else if (this.SelectedMode == StringTable.StringAt660Len2()) {
                this.rbPartialMode.Checked = true;
            } else if (this.SelectedMode == StringTable.StringAt1854Len2()) {
                this.rbFullMode.Checked = true;
            }
            this.chkSelectedOnly.Checked = this.SelectedOnly;
            this.chkIncludeHeader.Checked = this.IncludeHeader;
            this.chkIncludeFooter.Checked = this.IncludeFooter;
        }

        // Usage : Lecture des options sélectionnées.
        private void ReadOptions() {
            // Each line overrides SelectedMode only if its button is checked. If none is checked,
            // the previous value survives.
            this.SelectedMode = this.rbNoneMode.Checked ? this.rbNoneMode.Tag.ToString() : this.SelectedMode;
            this.SelectedMode = this.rbPartialMode.Checked ? this.rbPartialMode.Tag.ToString() : this.SelectedMode;
            this.SelectedMode = this.rbFullMode.Checked ? this.rbFullMode.Tag.ToString() : this.SelectedMode;
            this.SelectedOnly = this.chkSelectedOnly.Checked;
            this.IncludeHeader = this.chkIncludeHeader.Checked;
            this.IncludeFooter = this.chkIncludeFooter.Checked;
        } // Fin de la fonction « ReadOptions ».

        // Action exécutée lors de l'appui sur le bouton Annuler.
        // (Sortie.)
        // Déclaration de l'action du bouton Annuler.
        private void Cancel_Click(object d, EventArgs e) {
            // The Cancel button's designer DialogResult of Cancel becomes the form's result.
            this.Close();
        }

        // Action exécutée lors de l'appui sur le bouton OK.
        // (Sauvegarde des entrées cochées.)
        private void Save_Click(object d, EventArgs e) {
            // Options are copied back even when saving is refused below.
            this.ReadOptions();
            // With nothing checked, a message is shown and the form stays open.
            if (this.lstEntries.CheckedItems.Count == 0) {
                MessageBox.Show(CadExtension.GetLocalizedText(49), StringTable.StringAt802Len20());
            } else {
                this.DialogResult = DialogResult.OK;
                // The StreamWriter creates or overwrites the file. It writes the checked lines in
                // list order.
                using (StreamWriter f = new StreamWriter(Path.Combine(this.OutputFolder, StringTable.StringAt4646Len30()))) {
                    for (int g = 0; g < this.lstEntries.Items.Count; g++) {
                        if (this.lstEntries.GetItemChecked(g)) {
                            f.WriteLine(this.entries[g]);
                        }
                    }
                }
                this.Close();
            } // Fin du si.
        } // Fin de la fonction « Save_Click ».

        // Usage : Ouverture de la fenêtre d'aperçu.
        private void Preview_Click(object d, EventArgs e) {
            // Passes the live checkbox state, because ReadOptions has not run yet.
            DesignerForm f = new DesignerForm(this.cadExtension, this.chkIncludeHeader.Checked);
            f.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is disposed here.
            f.Dispose();
        }

        // Méthodes relatives au dessin de la fenêtre automatiquement généré par l'EDI.
        protected override void Dispose(bool disposing) {
            // Releases the designer's component container when disposing explicitly.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    } // Fin de la classe « SelectionForm ». 
} // Fin de l'espace de nom TranslationUi.
