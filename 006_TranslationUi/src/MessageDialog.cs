/*
 * Shows a resizable dialog with a bold prompt above a multiline text box and OK and Cancel
 * buttons, and returns the edited text. Each constructor builds the controls, sets the prompt,
 * loads the given text into the box and then puts localized captions over the designer captions.
 * ResultText keeps the passed text unless OK is clicked, so callers read it together with the
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TranslationUi
{
    // Dialog with a prompt label and an editable multiline text box
    public class MessageDialog : System.Windows.Forms.Form
    {
        // Text ids of the button captions
        private const int OkCaptionId = 43;
        private const int CancelCaptionId = 44;
        // Text ids of the window title and the prompts
        private const int TitleId = 130;
        private const int PromptFormatId = 131;
        private const int DefaultPromptId = 132;

        // Holds edited text after the OK button is clicked
        public string ResultText;

        // Main text area control
        private System.Windows.Forms.TextBox textBox;
        // Button container panel
        private System.Windows.Forms.Panel buttonPanel;
        // OK button control
        private System.Windows.Forms.Button okButton;
        // Cancel button control
        private System.Windows.Forms.Button cancelButton;
        // Prompt label
        private System.Windows.Forms.Label promptLabel;
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Panel labelPanel;

        private System.ComponentModel.IContainer components = null;

        public MessageDialog(string text, string formatArg1, string formatArg0)
        {
            LoadIcon();
            this.InitializeComponent();
            // Localized text 131 is a format string where {0} takes formatArg0, {1} takes
            // formatArg1 and {2} takes a line break, which is the reverse of the parameter order.
            promptLabel.Text = string.Format(CadExtension.GetLocalizedText(131), formatArg0, formatArg1, Environment.NewLine);
            promptLabel.Width = labelPanel.Width;
            promptLabel.Height = labelPanel.Height;
            // Keeps the label the same size as its panel whenever the layout resizes that panel.
            labelPanel.SizeChanged += (sender, e) => { promptLabel.Width = labelPanel.Width;promptLabel.Height = labelPanel.Height; };
            ResultText = text;
            textBox.Text = ResultText;
            ApplyCaptions();
        }

        public MessageDialog(string text)
        {
            LoadIcon();
            this.InitializeComponent();
            promptLabel.Text = CadExtension.GetLocalizedText(132);
            // Sets the prompt panel to 60 pixels high before the label copies its size.
            labelPanel.Height = 60;
            promptLabel.Width = labelPanel.Width;
            promptLabel.Height = labelPanel.Height;
            labelPanel.SizeChanged += (sender, e) => { promptLabel.Width = labelPanel.Width;promptLabel.Height = labelPanel.Height; };
            ResultText = text;
            textBox.Text = ResultText;
            ApplyCaptions();
        }

        private void LoadIcon()
        {
            try
            {
                // Uses the host executable's icon, and if extraction fails the form keeps its
                // default icon.
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
            catch (Exception) { }
        }

        private void ApplyCaptions()
        {
            this.Text = CadExtension.GetLocalizedText(130);
            okButton.Text = CadExtension.GetLocalizedText(43);
            cancelButton.Text = CadExtension.GetLocalizedText(44);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the form, so this handler only copies the edited
            // text.
            ResultText = textBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            textBox = new System.Windows.Forms.TextBox();
            buttonPanel = new System.Windows.Forms.Panel();
            okButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            promptLabel = new System.Windows.Forms.Label();
            layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            labelPanel = new System.Windows.Forms.Panel();
            buttonPanel.SuspendLayout();
            layoutPanel.SuspendLayout();
            labelPanel.SuspendLayout();
            this.SuspendLayout();
            textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            textBox.Location = new System.Drawing.Point(3, 123);
            textBox.Multiline = true;
            textBox.Name = StringTable.StringAt13440Len30();
            textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBox.Size = new System.Drawing.Size(566, 180);
            textBox.TabIndex = 0;
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            buttonPanel.Location = new System.Drawing.Point(3, 309);
            buttonPanel.Name = StringTable.StringAt12848Len12();
            buttonPanel.Size = new System.Drawing.Size(566, 52);
            buttonPanel.TabIndex = 1;
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            okButton.Location = new System.Drawing.Point(361, 17);
            okButton.Name = StringTable.StringAt12026Len22();
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = StringTable.StringAt3312Len10();
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new System.EventHandler(this.OkButton_Click);
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(458, 17);
            cancelButton.Name = StringTable.StringAt11718Len24();
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 0;
            cancelButton.Text = StringTable.StringAt11540Len12();
            cancelButton.UseVisualStyleBackColor = true;
			promptLabel.Font = new Font(StringTable.StringAt12294Len40(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            promptLabel.Location = new System.Drawing.Point(9, 6);
            promptLabel.Name = StringTable.StringAt10654Len22();
            promptLabel.Size = new System.Drawing.Size(41, 13);
            promptLabel.TabIndex = 2;
            promptLabel.Text = StringTable.StringAt10296Len12();
            layoutPanel.ColumnCount = 1;
            layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            layoutPanel.Controls.Add(labelPanel, 0, 0);
            layoutPanel.Controls.Add(textBox, 0, 1);
            layoutPanel.Controls.Add(buttonPanel, 0, 2);
            layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutPanel.Location = new System.Drawing.Point(0, 0);
            layoutPanel.Name = StringTable.StringAt9920Len34();
            layoutPanel.RowCount = 3;
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.24051F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.75949F));
            layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            layoutPanel.Size = new System.Drawing.Size(572, 364);
            layoutPanel.TabIndex = 3;
            labelPanel.Controls.Add(promptLabel);
            labelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            labelPanel.Location = new System.Drawing.Point(3, 3);
            labelPanel.Name = StringTable.StringAt8292Len12();
            labelPanel.Size = new System.Drawing.Size(566, 114);
            labelPanel.TabIndex = 4;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 364);
            this.Controls.Add(layoutPanel);
            this.MinimumSize = new System.Drawing.Size(314, 233);
            this.Name = StringTable.StringAt8172Len20();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.StringAt8172Len20();
            buttonPanel.ResumeLayout(false);
            layoutPanel.ResumeLayout(false);
            layoutPanel.PerformLayout();
            labelPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
