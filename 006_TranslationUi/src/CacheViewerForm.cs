/*
 * A dialog that shows one special entry of a string dictionary as a label and the rest as
 * key/value rows in a grid, where values can be edited. When OK is pressed, it returns the edited
 * set in UpdatedEntries. The constructor needs InitializeComponent to create the controls before
 * it sets the localized captions and fills the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace TranslationUi
{
    public class CacheViewerForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        public System.Collections.Generic.Dictionary<string, string> UpdatedEntries;
        private System.ComponentModel.IContainer components;
        public CacheViewerForm(System.Collections.Generic.Dictionary<string, string> entries)
        {
            this.UpdatedEntries = new System.Collections.Generic.Dictionary<string,string>();
            this.components = null;
            LoadIcon();
            InitializeComponent();
            this.Text = CadExtension.GetLocalizedText(45);
            this.headerLabel.Text = CadExtension.GetLocalizedText(46);
            this.okButton.Text = CadExtension.GetLocalizedText(43);
            this.cancelButton.Text = CadExtension.GetLocalizedText(44);
            this.grid.Columns[0].HeaderText = CadExtension.GetLocalizedText(47);
            this.grid.Columns[1].HeaderText = CadExtension.GetLocalizedText(48);
            // The dictionary must contain this key, or the indexer throws. Its value is shown in
            // the label and is skipped when the grid rows are filled below.
            this.valueLabel.Text = entries[StringTable.StringAt582Len6()];
            foreach (System.Collections.Generic.KeyValuePair<string, string> entry in entries)
            {
                if (entry.Key == StringTable.StringAt582Len6())
                    continue;
                this.grid.Rows.Add(entry.Key, entry.Value);
            }
        }
        private void LoadIcon()
        {
            try
            {
                // If the icon is missing or cannot be read, the form keeps its default icon.
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            }
            catch (System.Exception)
            {}
        }
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Rebuilds the dictionary from the label and every grid row, reading cells by column
            // name. The key column is read-only, so only values can differ from the input. After
            // Cancel, UpdatedEntries stays empty.
            this.UpdatedEntries.Add(StringTable.StringAt582Len6(), valueLabel.Text);
            foreach (System.Windows.Forms.DataGridViewRow row in grid.Rows)
            {
                this.UpdatedEntries.Add(row.Cells[StringTable.StringAt756Len16()].Value.ToString(), row.Cells[StringTable.StringAt22Len16()].Value.ToString());
            }
            this.Close();
        }
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.headerLabel = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.keyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.250000F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(11, 9);
            this.headerLabel.Name = StringTable.StringAt576Len12();
            this.headerLabel.Size = new System.Drawing.Size(51, 13);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.Text = StringTable.StringAt408Len16();
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new System.Drawing.Point(83, 9);
            this.valueLabel.Name = StringTable.StringAt92Len24();
            this.valueLabel.Size = new System.Drawing.Size(0, 13);
            this.valueLabel.TabIndex = 1;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.keyColumn,
            this.valueColumn});
            this.grid.Location = new System.Drawing.Point(14, 37);
            this.grid.Name = StringTable.StringAt15226Len28();
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new System.Drawing.Size(565, 243);
            this.grid.TabIndex = 2;
            this.keyColumn.HeaderText = StringTable.StringAt14898Len12();
            this.keyColumn.Name = StringTable.StringAt756Len16();
            this.keyColumn.ReadOnly = true;
            this.keyColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.keyColumn.Width = 50;
            this.valueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.valueColumn.HeaderText = StringTable.StringAt14516Len10();
            this.valueColumn.Name = StringTable.StringAt22Len16();
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(455, 292);
            this.okButton.Name = StringTable.StringAt14376Len16();
            this.okButton.Size = new System.Drawing.Size(59, 26);
            this.okButton.TabIndex = 3;
            this.okButton.Text = StringTable.StringAt14274Len14();
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(520, 292);
            this.cancelButton.Name = StringTable.StringAt13056Len18();
            this.cancelButton.Size = new System.Drawing.Size(59, 26);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = StringTable.StringAt13628Len14();
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.000000F, 13.000000F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 326);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.headerLabel);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = StringTable.StringAt11906Len30();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.StringAt13018Len38();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
