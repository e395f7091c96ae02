using System.Windows.Forms;

namespace TranslationUi
{
    public partial class SelectionForm : Form {
        private System.ComponentModel.IContainer components = null;
        private CheckedListBox lstEntries;
        private Label lblCaption;
        private Button btnCancel;
        private Button btnSave;
        private GroupBox grpOptions;
        private Label lblHint;
        private RadioButton rbFullMode;
        private RadioButton rbPartialMode;
        private RadioButton rbNoneMode;
        private CheckBox chkSelectedOnly;
        private Button btnPreview;
        private CheckBox chkIncludeHeader;
        private CheckBox chkIncludeFooter;

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.lstEntries = new CheckedListBox();
            this.lblCaption = new Label();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.grpOptions = new GroupBox();
            this.lblHint = new Label();
            this.rbFullMode = new RadioButton();
            this.rbPartialMode = new RadioButton();
            this.rbNoneMode = new RadioButton();
            this.chkSelectedOnly = new CheckBox();
            this.btnPreview = new Button();
            this.chkIncludeHeader = new CheckBox();
            this.chkIncludeFooter = new CheckBox();
            this.grpOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstEntries
            // 
            this.lstEntries.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.lstEntries.FormattingEnabled = true;
            this.lstEntries.Location = new System.Drawing.Point(12, 39);
            this.lstEntries.Name = StringTable.StringAt6340Len40();
            this.lstEntries.Size = new System.Drawing.Size(164, 469);
            this.lstEntries.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new System.Drawing.Point(13, 15);
            this.lblCaption.Name = StringTable.StringAt11308Len22();
            this.lblCaption.Size = new System.Drawing.Size(45, 13);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = StringTable.StringAt2808Len12();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(298, 479);
            this.btnCancel.Name = StringTable.StringAt13056Len18();
            this.btnCancel.Size = new System.Drawing.Size(69, 34);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = StringTable.StringAt13628Len14();
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(223, 479);
            this.btnSave.Name = StringTable.StringAt3306Len16();
            this.btnSave.Size = new System.Drawing.Size(69, 34);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = StringTable.StringAt14274Len14();
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // grpOptions
            // 
            this.grpOptions.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.grpOptions.Controls.Add(this.lblHint);
            this.grpOptions.Controls.Add(this.rbFullMode);
            this.grpOptions.Controls.Add(this.rbPartialMode);
            this.grpOptions.Controls.Add(this.rbNoneMode);
            this.grpOptions.Location = new System.Drawing.Point(188, 40);
            this.grpOptions.Name = StringTable.StringAt2668Len32();
            this.grpOptions.Size = new System.Drawing.Size(179, 159);
            this.grpOptions.TabIndex = 4;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = StringTable.StringAt2190Len42();
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(11, 26);
            this.lblHint.Name = StringTable.StringAt1286Len20();
            this.lblHint.Size = new System.Drawing.Size(162, 50);
            this.lblHint.TabIndex = 3;
            this.lblHint.Text = StringTable.StringAt822Len164();
            // 
            // rbFullMode
            // 
            this.rbFullMode.AutoSize = true;
            this.rbFullMode.Checked = true;
            this.rbFullMode.Location = new System.Drawing.Point(14, 125);
            this.rbFullMode.Name = StringTable.StringAt14146Len16();
            this.rbFullMode.Size = new System.Drawing.Size(101, 17);
            this.rbFullMode.TabIndex = 2;
            this.rbFullMode.TabStop = true;
            this.rbFullMode.Tag = ((object)(StringTable.StringAt1854Len2()));
            this.rbFullMode.Text = StringTable.StringAt13704Len32();
            this.rbFullMode.UseVisualStyleBackColor = true;
            // 
            // rbPartialMode
            // 
            this.rbPartialMode.AutoSize = true;
            this.rbPartialMode.Location = new System.Drawing.Point(14, 102);
            this.rbPartialMode.Name = StringTable.StringAt13400Len20();
            this.rbPartialMode.Size = new System.Drawing.Size(111, 17);
            this.rbPartialMode.TabIndex = 1;
            this.rbPartialMode.Tag = ((object)(StringTable.StringAt660Len2()));
            this.rbPartialMode.Text = StringTable.StringAt13202Len34();
            this.rbPartialMode.UseVisualStyleBackColor = true;
            // 
            // rbNoneMode
            // 
            this.rbNoneMode.AutoSize = true;
            this.rbNoneMode.Location = new System.Drawing.Point(14, 79);
            this.rbNoneMode.Name = StringTable.StringAt11866Len22();
            this.rbNoneMode.Size = new System.Drawing.Size(114, 17);
            this.rbNoneMode.TabIndex = 0;
            this.rbNoneMode.Tag = ((object)(StringTable.StringAt600Len2()));
            this.rbNoneMode.Text = StringTable.StringAt11672Len36();
            this.rbNoneMode.UseVisualStyleBackColor = true;
            // 
            // chkSelectedOnly
            // 
            this.chkSelectedOnly.Location = new System.Drawing.Point(188, 205);
            this.chkSelectedOnly.Name = StringTable.StringAt11338Len50();
            this.chkSelectedOnly.Size = new System.Drawing.Size(179, 66);
            this.chkSelectedOnly.TabIndex = 5;
            this.chkSelectedOnly.Text = StringTable.StringAt10420Len144();
            this.chkSelectedOnly.UseVisualStyleBackColor = true;
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.Transparent;
            this.btnPreview.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPreview.Location = new System.Drawing.Point(188, 267);
            this.btnPreview.Name = StringTable.StringAt6734Len44();
            this.btnPreview.Size = new System.Drawing.Size(179, 44);
            this.btnPreview.TabIndex = 13;
            this.btnPreview.Text = StringTable.StringAt6110Len50();
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.Preview_Click);
            // 
            // chkIncludeHeader
            // 
            this.chkIncludeHeader.Location = new System.Drawing.Point(188, 317);
            this.chkIncludeHeader.Name = StringTable.StringAt5452Len42();
            this.chkIncludeHeader.Size = new System.Drawing.Size(179, 66);
            this.chkIncludeHeader.TabIndex = 14;
            this.chkIncludeHeader.Text = StringTable.StringAt13074Len128();
            this.chkIncludeHeader.UseVisualStyleBackColor = true;
            // 
            // chkIncludeFooter
            // 
            this.chkIncludeFooter.Location = new System.Drawing.Point(188, 389);
            this.chkIncludeFooter.Name = StringTable.StringAt2716Len50();
            this.chkIncludeFooter.Size = new System.Drawing.Size(179, 50);
            this.chkIncludeFooter.TabIndex = 15;
            this.chkIncludeFooter.Text = StringTable.StringAt2010Len86();
            this.chkIncludeFooter.UseVisualStyleBackColor = true;
            // 
            // SelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 543);
            this.Controls.Add(this.chkIncludeFooter);
            this.Controls.Add(this.chkIncludeHeader);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.chkSelectedOnly);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lstEntries);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.StringAt538Len14();
            this.Text = StringTable.StringAt194Len24();
            this.Load += new System.EventHandler(this.SelectionForm_Load);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
