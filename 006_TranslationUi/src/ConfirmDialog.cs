/*
 * A Yes/No confirmation form that can remember the user's answer in the current user's registry
 * and then skip showing itself. The constructor localizes the texts and lays the controls out
 * below the message. ResolveResult hashes the key, or the message when no key is given, into a
 * value name. It returns a usable stored answer under that name or else shows the form modally.
 * When the form closes with the checkbox ticked, the handler writes the chosen answer under the
 * same name, so a later call with the same key or message returns it directly.
 */
#nullable disable
using System;
using System.Windows.Forms;
using LanlaZa.Internal;
using IEnviroments = LanlaZa.Internal.Enviroments;

namespace TranslationUi
{
    public partial class ConfirmDialog : System.Windows.Forms.Form
    {
        private const int AlwaysYesTextId = 142;
        private const int RememberAnswerTextId = 143;
        private const string SettingsSectionName = "MessageBoxes";
        private string settingName;
        private string settingSource;
        private bool rememberYesOnly;
        private const int MaxMessageWidth = 300;
        private System.Windows.Forms.Label messageLabel;

        private System.Windows.Forms.Button noButton;
        private System.Windows.Forms.Button yesButton;
        private System.Windows.Forms.CheckBox rememberCheckBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With the default empty key the message text is hashed, so dialogs with identical
        /// messages share one remembered answer.
        /// </summary>
        public ConfirmDialog(string message, string caption, bool yesOnly, string key = "")
        {
            this.InitializeComponent();
            yesButton.Text = CadExtension.GetLocalizedText(90);
            noButton.Text = CadExtension.GetLocalizedText(91);
            Text = caption;
            settingName = "";
            if (key == "")
            {
                settingSource = message;
            }
            else
            {
                settingSource = key;
            }
            rememberYesOnly = yesOnly;
            if (yesOnly)
            {
                rememberCheckBox.Text = CadExtension.GetLocalizedText(AlwaysYesTextId);
            }
            else
            {
                rememberCheckBox.Text = CadExtension.GetLocalizedText(RememberAnswerTextId);
            }
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            messageLabel.Text = message;
            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(20, 20);
            // A height of 0 leaves the height unlimited, so the auto-sized label wraps at 300
            // pixels and grows downward.
            messageLabel.MaximumSize = new System.Drawing.Size(300, 0);
            messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // This reads messageLabel.Bottom after AutoSize has fitted the label to the text. The
            // checkbox, Yes and No then form one row 10 pixels below it, each 10 pixels right of
            // the one before.
            rememberCheckBox.Location = new System.Drawing.Point(20, messageLabel.Bottom + 10);
            yesButton.Location = new System.Drawing.Point(rememberCheckBox.Right + 10, messageLabel.Bottom + 10);
            noButton.Location = new System.Drawing.Point(yesButton.Right + 10, messageLabel.Bottom + 10);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Returns 1 or 0 for a usable stored answer, else -1. That covers a missing value, any
        /// value other than 0 or 1, and a stored 0 in yes-only mode, so a stored 0 with
        /// rememberYesOnly true yields -1 and the dialog is shown.
        /// </summary>
        private int ReadStoredAnswer(string valueName)
        {
            string registryProductRootKey;
            registryProductRootKey = IEnviroments.UserRegistryProductRootKey;

            // StoreAnswer builds this same path, so reads and writes meet under one key.
            string path = System.IO.Path.Combine(StringTable.StringAt10676Len34(), registryProductRootKey, StringTable.StringAt10142Len24());
            string name = valueName;
            object value = Microsoft.Win32.Registry.GetValue(path, name, null);
            if (value != null)
            {
                // A stored value that cannot convert to an integer makes Convert.ToInt32 throw
                // instead of returning -1.
                int answer = System.Convert.ToInt32(value);
                if (answer == 0 || answer == 1)
                {
                    if (!rememberYesOnly)
                    {
                        return answer;
                    }
                    else
                    {
                        if (answer == 1)
                        {
                            return answer;
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        private void StoreAnswer(string valueName, int answer)
        {
            string registryProductRootKey;
            registryProductRootKey = IEnviroments.UserRegistryProductRootKey;

            string path = System.IO.Path.Combine(StringTable.StringAt10676Len34(), registryProductRootKey, StringTable.StringAt10142Len24());
            string name = valueName;
            // Registry.SetValue creates the key if it is absent and stores the int as a DWORD.
            Microsoft.Win32.Registry.SetValue(path, name, answer);
        }
        public DialogResult ResolveResult()
        {
            // The name is computed once and reused by the closing handler, so reading and storing
            // use the same value name.
            if (string.IsNullOrEmpty(settingName))
            {
                settingName = BuildSettingName();
            }
            int storedAnswer = ReadStoredAnswer(settingName);
            if (storedAnswer != -1)
            {
                if (storedAnswer == 1)
                {
                    return DialogResult.Yes;
                }
                else if (storedAnswer == 0 && !rememberYesOnly)
                {
                    return DialogResult.No;
                }
            }
            // The FormClosing handler runs during ShowDialog and persists the answer before this
            // returns.
            return ShowDialog();
        }
        /// <summary>The registry value name for the remembered answer: the hash of the setting source.</summary>
        private string BuildSettingName()
        {
            return StringHasher.Fnv1aHash(settingSource).ToString("X8");
        }
        /// <summary>
        /// Runs on every close, but only Yes and No are stored. Closing from the title bar leaves
        /// DialogResult as Cancel, so nothing is written.
        /// </summary>
        private void ConfirmDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (string.IsNullOrEmpty(settingName))
            {
                settingName = BuildSettingName();
            }
            if (rememberCheckBox.Checked)
            {
                // In yes-only mode a ticked No is not stored, which matches ReadStoredAnswer
                // rejecting a stored 0.
                if (rememberYesOnly)
                {
                    if (DialogResult == DialogResult.Yes)
                    {
                        StoreAnswer(settingName, 1);
                    }
                }
                else
                {
                    if (DialogResult == DialogResult.Yes)
                    {
                        StoreAnswer(settingName, 1);
                    }
                    else if (DialogResult == DialogResult.No)
                    {
                        StoreAnswer(settingName, 0);
                    }
                }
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
        /// Designer setup. The constructor later overrides the positions and texts. The button
        /// DialogResult values make a click close the modal form with Yes or No, and the
        /// FormClosing wiring here is what makes remembering work.
        /// </summary>
        private void InitializeComponent()
        {
            messageLabel = new System.Windows.Forms.Label();
            noButton = new System.Windows.Forms.Button();
            yesButton = new System.Windows.Forms.Button();
            rememberCheckBox = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            messageLabel.AutoSize = true;
            messageLabel.Location = new System.Drawing.Point(199, 96);
            messageLabel.Name = StringTable.StringAt8450Len24();
            messageLabel.Size = new System.Drawing.Size(49, 13);
            messageLabel.TabIndex = 16;
            messageLabel.Text = StringTable.StringAt8192Len14();
            noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            noButton.Location = new System.Drawing.Point(361, 202);
            noButton.Name = StringTable.StringAt7994Len16();
            noButton.Size = new System.Drawing.Size(75, 23);
            noButton.TabIndex = 4;
            noButton.Text = StringTable.StringAt8006Len4();
            noButton.UseVisualStyleBackColor = true;
            yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            yesButton.Location = new System.Drawing.Point(280, 202);
            yesButton.Name = StringTable.StringAt7718Len18();
            yesButton.Size = new System.Drawing.Size(75, 23);
            yesButton.TabIndex = 3;
            yesButton.Text = StringTable.StringAt6826Len6();
            yesButton.UseVisualStyleBackColor = true;
            rememberCheckBox.AutoSize = true;
            rememberCheckBox.Location = new System.Drawing.Point(12, 206);
            rememberCheckBox.Name = StringTable.StringAt6794Len32();
            rememberCheckBox.Size = new System.Drawing.Size(72, 17);
            rememberCheckBox.TabIndex = 5;
            rememberCheckBox.Text = StringTable.StringAt6294Len16();
            rememberCheckBox.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 237);
            Controls.Add(noButton);
            Controls.Add(yesButton);
            Controls.Add(rememberCheckBox);
            Controls.Add(messageLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = StringTable.StringAt6020Len52();
            Text = StringTable.StringAt5386Len44();
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(ConfirmDialog_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
