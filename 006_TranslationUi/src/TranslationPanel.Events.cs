/*
 * Lays out the translation panel's controls in code and handles their events, forwarding each
 * action to the shared translationData object and then reporting on the status bar. The refresh
 * handlers follow one pattern. They disable the controls, run the translation work, select the
 * active profile's display name in usedLanguageComboBox, and enable the controls again. Option
 * check boxes and export radio buttons set a property on translationData and write the same value
 * to an INI file at cachedFilePath plus a fixed name. Dictionary edits go through a modal
 * ExportForm and are reloaded only when it returns OK. Dispose unhooks the document-activation
 * handler from the application's DocumentManager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IniFiles;
using LanlaZa.Internal;
using Teigha.DatabaseServices;
using Application = LanlaZa.ApplicationServices.Core.Application;

namespace TranslationUi
{
    public partial class TranslationPanel : UserControl
    {
        /// <summary>
        /// Rebuilds the designer layout by docking controls and placing buttons in equal-width
        /// TableLayoutPanel rows. Controls with the same Dock value are laid out from the back of
        /// the z-order to the front, so the control with the highest child index ends up outermost.
        /// Changing any SetChildIndex call or Controls.Add order therefore reorders the panel
        /// visually.
        /// </summary>
        private void BuildLayout()
        {
            this.Dock = DockStyle.Fill;
            this.mainTabs.Dock = DockStyle.Fill;
            this.mainTab.Controls.Add(this.editGroup);
            this.mainTab.Controls.Add(this.pageGroup);
            this.mainTab.Controls.Add(this.layerGroup);
            this.mainTab.Controls.Add(this.actionGroup);
            // With these indexes, editGroup (index 3) is docked first and sits at the top,
            // followed by pageGroup, layerGroup and finally actionGroup.
            this.mainTab.Controls.SetChildIndex(this.actionGroup, 0);
            this.mainTab.Controls.SetChildIndex(this.layerGroup, 1);
            this.mainTab.Controls.SetChildIndex(this.pageGroup, 2);
            this.mainTab.Controls.SetChildIndex(this.editGroup, 3);
            this.actionGroup.Dock = DockStyle.Top;
            this.layerGroup.Dock = DockStyle.Top;
            this.pageGroup.Dock = DockStyle.Top;
            this.editGroup.Dock = DockStyle.Top;

            this.editButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
            // The row is 20 pixels taller than a button so the buttons keep a margin inside the
            // group.
            this.editButtonsLayout.Height = this.editAddButton.Height + 20;
            this.editButtonsLayout.Dock = DockStyle.Top;
            // Clearing removes the designer placement first, so that each button ends up inside
            // only the new table cell.
            this.editGroup.Controls.Clear();
            this.editButtonsLayout.Controls.Add(this.editAddButton, 0, 0);
            this.editButtonsLayout.Controls.Add(this.editRemoveButton, 1, 0);
            this.editButtonsLayout.Controls.Add(this.addTranslationButton, 2, 0);
            this.editButtonsLayout.Controls.Add(this.editDeleteButton, 3, 0);
            this.targetComboBox.Dock = DockStyle.Top;
            this.editLabel.Dock = DockStyle.Top;
            this.editAddButton.Dock = DockStyle.Fill;
            this.editRemoveButton.Dock = DockStyle.Fill;
            this.addTranslationButton.Dock = DockStyle.Fill;
            this.editDeleteButton.Dock = DockStyle.Fill;
            // Added in this order, editLabel gets the highest index and docks topmost, then
            // targetComboBox, then the button row below them.
            this.editGroup.Controls.Add(this.editButtonsLayout);
            this.editGroup.Controls.Add(this.targetComboBox);
            this.editGroup.Controls.Add(this.editLabel);
            // Four 25 percent columns split the row evenly, one button per column as placed by the
            // Add calls above.
            this.editButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.editButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.editButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.editButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));

            this.footerLayout = new System.Windows.Forms.TableLayoutPanel();
            // The page button row gets 15 pixels of margin, less than the edit row above.
            this.footerLayout.Height = this.pageNewButton.Height + 15;
            this.footerLayout.Dock = DockStyle.Top;
            this.pageGroup.Controls.Clear();
            this.footerLayout.Controls.Add(this.pageNewButton, 0, 0);
            this.footerLayout.Controls.Add(this.pageEditButton, 1, 0);
            this.footerLayout.Controls.Add(this.pageBrowseButton, 2, 0);
            this.footerLayout.Controls.Add(this.oriSelectedButton, 3, 0);
            this.usedLanguageComboBox.Dock = DockStyle.Top;
            this.pageNewButton.Dock = DockStyle.Fill;
            this.pageEditButton.Dock = DockStyle.Fill;
            this.pageBrowseButton.Dock = DockStyle.Fill;
            this.oriSelectedButton.Dock = DockStyle.Fill;
            // As in the edit group, usedLanguageComboBox is added last so it docks above the
            // footer button row.
            this.pageGroup.Controls.Add(this.footerLayout);
            this.pageGroup.Controls.Add(this.usedLanguageComboBox);
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.footerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));

            this.layerButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.layerButtonsLayout.Dock = DockStyle.Fill;
            this.layerGroup.Controls.Clear();
            this.layerButtonsLayout.Controls.Add(this.layerButton1, 0, 0);
            this.layerButtonsLayout.Controls.Add(this.layerButton2, 1, 0);
            this.layerButtonsLayout.Controls.Add(this.layerButton3, 2, 0);
            this.layerButtonsLayout.Controls.Add(this.layerButton4, 3, 0);
            this.layerButton1.Dock = DockStyle.Fill;
            this.layerButton2.Dock = DockStyle.Fill;
            this.layerButton3.Dock = DockStyle.Fill;
            this.layerButton4.Dock = DockStyle.Fill;
            this.layerGroup.Controls.Add(this.layerButtonsLayout);
            this.layerButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.layerButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.layerButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.layerButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));

            // The action group stacks two rows: four buttons in buttonLayout on top and three in
            // bottomButtonsLayout below, each row taking half the height.
            this.combinedLayout = new System.Windows.Forms.TableLayoutPanel();
            this.combinedLayout.Dock = DockStyle.Fill;
            this.buttonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.buttonLayout.Dock = DockStyle.Fill;
            this.bottomButtonsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.bottomButtonsLayout.Dock = DockStyle.Fill;
            this.actionGroup.Controls.Clear();
            this.buttonLayout.Controls.Add(this.makeTranslatableButton, 0, 0);
            this.buttonLayout.Controls.Add(this.makeNotTranslatableButton, 1, 0);
            this.buttonLayout.Controls.Add(this.markAllButton, 2, 0);
            this.buttonLayout.Controls.Add(this.topButton4, 3, 0);
            this.makeTranslatableButton.Dock = DockStyle.Fill;
            this.makeNotTranslatableButton.Dock = DockStyle.Fill;
            this.markAllButton.Dock = DockStyle.Fill;
            this.topButton4.Dock = DockStyle.Fill;
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.buttonLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0F));
            this.bottomButtonsLayout.Controls.Add(this.bottomButton1, 0, 0);
            this.bottomButtonsLayout.Controls.Add(this.bottomButton2, 1, 0);
            this.bottomButtonsLayout.Controls.Add(this.bottomButton3, 2, 0);
            this.bottomButton1.Dock = DockStyle.Fill;
            this.bottomButton2.Dock = DockStyle.Fill;
            this.bottomButton3.Dock = DockStyle.Fill;
            // Percent columns share space in proportion, so three 33 percent columns give three
            // equal widths.
            this.bottomButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.bottomButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            this.bottomButtonsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));

            this.combinedLayout.Controls.Add(this.buttonLayout, 0, 0);
            this.combinedLayout.Controls.Add(this.bottomButtonsLayout, 0, 1);
            this.actionGroup.Controls.Add(this.combinedLayout);
            // Two equal 50 percent rows, with row 0 holding buttonLayout and row 1 holding
            // bottomButtonsLayout as placed just above.
            this.combinedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.combinedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));

            // The 5-pixel top padding separates the cancel and languages buttons from the content
            // above the bottom-docked panel.
            this.buttonPanel.Padding = new Padding(0, 5, 0, 0);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Controls.Add(this.languagesButton);
            this.cancelButton.Dock = DockStyle.Left;
            this.languagesButton.Dock = DockStyle.Right;

            // These three panels get no children and only serve as vertical gaps of 40, 30 and 30
            // pixels between the options.
            Panel panelPregress = new Panel();
            Panel panelReprojection = new Panel();
            Panel panelFileSetting = new Panel();
            panelPregress.Height = 40;
            panelReprojection.Height = 30;
            panelFileSetting.Height = 30;

            this.optionsTab.Controls.Add(this.layerLabel);
            this.optionsTab.Controls.Add(this.sourceComboBox);
            this.optionsTab.Controls.Add(panelPregress);
            this.optionsTab.Controls.Add(this.displayGroup);
            this.optionsTab.Controls.Add(panelReprojection);
            this.optionsTab.Controls.Add(this.defaultButton);
            this.optionsTab.Controls.Add(panelFileSetting);
            this.optionsTab.Controls.Add(this.autoSaveCheck);
            this.optionsTab.Controls.Add(this.autoSelectCheck);
            this.optionsTab.Controls.Add(this.markCheck);

            // Setting the indexes 0 through 9 in ascending order leaves these ten controls in
            // exactly that order relative to each other. From the top down, the tab then shows
            // layerLabel, sourceComboBox, a 40-pixel gap, displayGroup, a gap, defaultButton, a
            // gap, autoSelectCheck, autoSaveCheck and markCheck.
            this.optionsTab.Controls.SetChildIndex(this.markCheck, 0);
            this.optionsTab.Controls.SetChildIndex(this.autoSaveCheck, 1);
            this.optionsTab.Controls.SetChildIndex(this.autoSelectCheck, 2);
            this.optionsTab.Controls.SetChildIndex(panelFileSetting, 3);
            this.optionsTab.Controls.SetChildIndex(this.defaultButton, 4);
            this.optionsTab.Controls.SetChildIndex(panelReprojection, 5);
            this.optionsTab.Controls.SetChildIndex(this.displayGroup, 6);
            this.optionsTab.Controls.SetChildIndex(panelPregress, 7);
            this.optionsTab.Controls.SetChildIndex(this.sourceComboBox, 8);
            this.optionsTab.Controls.SetChildIndex(this.layerLabel, 9);

            this.markCheck.Dock = DockStyle.Top;
            this.autoSaveCheck.Dock = DockStyle.Top;
            this.autoSelectCheck.Dock = DockStyle.Top;
            panelFileSetting.Dock = DockStyle.Top;
            this.defaultButton.Dock = DockStyle.Top;
            panelReprojection.Dock = DockStyle.Top;
            this.displayGroup.Dock = DockStyle.Top;
            panelPregress.Dock = DockStyle.Top;
            this.sourceComboBox.Dock = DockStyle.Top;
            this.layerLabel.Dock = DockStyle.Top;

            // BringToFront moves the footer to index 0, so it is docked after its siblings within
            // its parent.
            this.footerPanel.Dock = DockStyle.Bottom;
            this.footerPanel.BringToFront();
            this.footerPanel.Controls.Add(this.closeButton);
            this.closeButton.BringToFront();
            this.footerPanel.Controls.Add(this.helpButton);
            this.helpButton.BringToFront();
            // The two footer buttons dock to opposite sides, and ArrangeControls gives them their
            // widths.
            this.closeButton.Dock = DockStyle.Left;
            this.helpButton.Dock = DockStyle.Right;
        }

        /// <summary>
        /// Re-reads the translatable entities in the selection and, when ApplyToSelection is set,
        /// translates them with an empty language string and false. The language combo is then
        /// synced to the active profile.
        /// </summary>
        private void RefreshSelection(object sender, EventArgs e)
        {
            // Controls stay disabled while the drawing work runs, so no other handler is started
            // from the panel before EnableControls.
            DisableControls();
            ObjectId[] selectedIds = this.translationData.SelectTranslatableEntities();
            if (this.translationData.ApplyToSelection)
            {
                // A non-empty selection restricts translation to those ids. A null or empty result
                // passes null instead.
                if (selectedIds != null && selectedIds.Length != 0)
                {
                    this.translationData.TranslateEntities("", false, selectedIds);
                }
                else
                {
                    this.translationData.TranslateEntities("", false, null);
                }
            }
            // The key is checked in Translations but looked up in TargetMappings, so
            // TargetMappings must hold every key that Translations holds or the indexer throws
            // KeyNotFoundException.
            if (this.Translations.ContainsKey(this.translationData.ActiveProfile))
            {
                string mapping = this.translationData.TargetMappings[this.translationData.ActiveProfile];
                // The display name is the part between the first '>' and the first '|'. For
                // example, "A>B|C" splits into "A>B" and "C", then "A>B" splits into "A" and "B",
                // giving "B". A mapping with no '>' before the first '|' makes nameParts[1] throw
                // IndexOutOfRangeException.
                string[] mappingParts = mapping.Split('|');
                string[] nameParts = mappingParts[0].Split('>');
                // The name is added only if it is missing, so repeated refreshes don't duplicate
                // combo items. WidenLanguageList runs only when an item was actually added.
                if (!this.usedLanguageComboBox.Items.Contains(nameParts[1]))
                {
                    this.usedLanguageComboBox.Items.Add(nameParts[1]);
                    WidenLanguageList();
                }
                this.usedLanguageComboBox.SelectedItem = nameParts[1];
            }
            // Every listed control is enabled here regardless of its state before DisableControls,
            // which also undoes an earlier DisableEditButtons.
            EnableControls();
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Disables every interactive control on both tabs except cancelButton and closeButton. The
        /// list must stay in step with EnableControls so that a refresh leaves the same set
        /// enabled.
        /// </summary>
        private void DisableControls()
        {
            this.targetComboBox.Enabled = false;
            this.editAddButton.Enabled = false;
            this.editRemoveButton.Enabled = false;
            this.addTranslationButton.Enabled = false;
            this.editDeleteButton.Enabled = false;
            this.usedLanguageComboBox.Enabled = false;
            this.pageNewButton.Enabled = false;
            this.pageBrowseButton.Enabled = false;
            this.layerButton4.Enabled = false;
            this.layerButton3.Enabled = false;
            this.layerButton1.Enabled = false;
            this.layerButton2.Enabled = false;
            this.makeTranslatableButton.Enabled = false;
            this.makeNotTranslatableButton.Enabled = false;
            this.markAllButton.Enabled = false;
            this.topButton4.Enabled = false;
            this.bottomButton1.Enabled = false;
            this.bottomButton2.Enabled = false;
            this.bottomButton3.Enabled = false;
            this.sourceComboBox.Enabled = false;
            this.bothRadio.Enabled = false;
            this.textRadio.Enabled = false;
            this.mTextRadio.Enabled = false;
            this.defaultButton.Enabled = false;
            this.autoSaveCheck.Enabled = false;
            this.autoSelectCheck.Enabled = false;
            this.markCheck.Enabled = false;
            this.languagesButton.Enabled = false;
            this.helpButton.Enabled = false;
            this.pageEditButton.Enabled = false;
            this.oriSelectedButton.Enabled = false;
        }

        /// <summary>
        /// Counterpart of DisableControls, covering the same controls in a slightly different
        /// order.
        /// </summary>
        private void EnableControls()
        {
            this.targetComboBox.Enabled = true;
            this.editAddButton.Enabled = true;
            this.editRemoveButton.Enabled = true;
            this.addTranslationButton.Enabled = true;
            this.editDeleteButton.Enabled = true;
            this.usedLanguageComboBox.Enabled = true;
            this.pageNewButton.Enabled = true;
            this.pageBrowseButton.Enabled = true;
            this.layerButton4.Enabled = true;
            this.layerButton3.Enabled = true;
            this.layerButton1.Enabled = true;
            this.layerButton2.Enabled = true;
            this.makeTranslatableButton.Enabled = true;
            this.makeNotTranslatableButton.Enabled = true;
            this.markAllButton.Enabled = true;
            this.topButton4.Enabled = true;
            this.bottomButton1.Enabled = true;
            this.bottomButton2.Enabled = true;
            this.bottomButton3.Enabled = true;
            this.sourceComboBox.Enabled = true;
            this.bothRadio.Enabled = true;
            this.textRadio.Enabled = true;
            this.mTextRadio.Enabled = true;
            this.defaultButton.Enabled = true;
            this.autoSaveCheck.Enabled = true;
            this.markCheck.Enabled = true;
            this.autoSelectCheck.Enabled = true;
            this.languagesButton.Enabled = true;
            this.helpButton.Enabled = true;
            this.pageEditButton.Enabled = true;
            this.oriSelectedButton.Enabled = true;
        }

        /// <summary>
        /// Same sequence as ReloadSelection, except that ApplyTranslatableFlag(true) runs before
        /// the whole drawing is translated.
        /// </summary>
        private void ReloadTranslations(object sender, EventArgs e)
        {
            DisableControls();
            this.translationData.ApplyTranslatableFlag(true);
            this.translationData.TranslateWholeDrawing();
            // With ApplyToSelection set, TranslateEntities gets null ids here, unlike
            // RefreshSelection, which passes the selected ids when there are any.
            if (this.translationData.ApplyToSelection) this.translationData.TranslateEntities("", false, null);
            if (this.Translations.ContainsKey(this.translationData.ActiveProfile))
            {
                string mapping = this.translationData.TargetMappings[this.translationData.ActiveProfile];
                string[] mappingParts = mapping.Split('|');
                string[] nameParts = mappingParts[0].Split('>');
                if (!this.usedLanguageComboBox.Items.Contains(nameParts[1]))
                {
                    this.usedLanguageComboBox.Items.Add(nameParts[1]);
                    WidenLanguageList();
                }
                this.usedLanguageComboBox.SelectedItem = nameParts[1];
            }
            EnableControls();
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Delegates to ReportStatus and then shows the shared status-bar string that the other
        /// handlers also use.
        /// </summary>
        private void OnBatchRun(object sender, EventArgs e)
        {
            this.translationData.ReportStatus();
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// The three edit handlers differ only in the setting key and the resource label passed to
        /// ToggleSetting. The label is upper-cased first with the current culture.
        /// </summary>
        private void OnEditMTextClick(object sender, EventArgs e)
        {
            this.translationData.ToggleSetting(StringTable.StringAt5192Len10(), PRIDAVAN.Properties.Resources.TRANSLATION_EDIT_MTEXT.ToUpper());
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        private void OnEditTextClick(object sender, EventArgs e)
        {
            this.translationData.ToggleSetting(StringTable.StringAt1502Len8(), PRIDAVAN.Properties.Resources.TRANSLATION_EDIT_TEXT.ToUpper());
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        private void OnEditMLeaderClick(object sender, EventArgs e)
        {
            this.translationData.ToggleSetting(StringTable.StringAt10004Len22(), PRIDAVAN.Properties.Resources.TRANSLATION_EDIT_MLEADER.ToUpper());
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Runs TranslateNestedEntity and then shows the shared status-bar string.
        /// </summary>
        private void OnCleanClick(object sender, EventArgs e)
        {
            this.translationData.TranslateNestedEntity();
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            // Focus moves to the main window before the drawing is changed.
            Application.MainWindow.Focus();
            if (this.usedLanguageComboBox.SelectedItem != null)
            {
                // A fixed display string maps to a fixed language key. Any other display name is
                // turned back into its key by searching Translations for the first entry with that
                // value. When no value matches, FirstOrDefault yields a default pair and null is
                // passed as the language.
                this.translationData.TranslateEntities((string)(this.usedLanguageComboBox.SelectedItem.ToString() == StringTable.StringAt2642Len16() ? StringTable.StringAt582Len6() : Translations.FirstOrDefault(x => x.Value == usedLanguageComboBox.SelectedItem.ToString()).Key), true, null);
            }
            else
            {
                // With nothing selected, only any typed text is cleared and no translation runs.
                this.usedLanguageComboBox.Text = "";
            }
        }

        /// <summary>
        /// Applies the same fixed language key used for the special entry in OnApplyClick, again
        /// with true and null ids.
        /// </summary>
        private void OnApplyDefaultClick(object sender, EventArgs e)
        {
            this.translationData.TranslateEntities(StringTable.StringAt582Len6(), true, null);
        }

        /// <summary>
        /// Maps the chosen target display name to a language key, rejects a key equal to
        /// ActiveSource, and otherwise makes it the active profile.
        /// </summary>
        private void OnTargetComboChanged(object sender, EventArgs e)
        {
            string key = StringTable.StringAt582Len6();
            if (this.targetComboBox.SelectedItem != null)
            {
                // This localized entry opens the languages dialog through languagesButton instead
                // of choosing a target.
                if (this.targetComboBox.SelectedItem.ToString() == CadExtension.GetLocalizedText(126))
                {
                    this.languagesButton.PerformClick();
                    // The combo is pointed back at the previously chosen language's display name,
                    // if that language is still in Translations.
                    if (this.Translations.ContainsKey(this.selectedLanguage))
                    {
                        this.targetComboBox.SelectedIndex = this.targetComboBox.Items.IndexOf(this.Translations[this.selectedLanguage]);
                    }
                    // Returning here leaves ActiveProfile unchanged for the dialog entry.
                    return;
                }
                // The item text is lower-cased before the comparison with the fixed string.
                if (this.targetComboBox.SelectedItem.ToString().ToLower() != StringTable.StringAt2622Len6())
                {
                    // This is a reverse lookup by display value, so the first key with that name
                    // wins when two keys share one, and an unmatched name gives a null key.
                    key = Translations.FirstOrDefault(x => x.Value == targetComboBox.SelectedItem.ToString()).Key;
                    this.translationData.AppendMapping(key);
                }
            }
            // Target and source must differ: a matching key shows a localized message formatted
            // with the key and reloads the translations instead of changing the profile.
            if (key == this.translationData.ActiveSource)
            {
                MessageBox.Show(string.Format(CadExtension.GetLocalizedText(149), key), CadExtension.GetLocalizedText(151));
                LoadTranslations();
            }
            else
            {
                // ActiveProfile and selectedLanguage are set together, so the dialog branch above
                // can restore the selection from selectedLanguage.
                this.translationData.ActiveProfile = key;
                this.selectedLanguage = key;
            }
        }

        /// <summary>
        /// Mirror of OnTargetComboChanged for the source side: the source may not equal
        /// ActiveProfile.
        /// </summary>
        private void OnSourceComboChanged(object sender, EventArgs e)
        {
            string key = StringTable.StringAt862Len8();
            // The selected item is lower-cased and compared with the same fixed string used as the
            // default key.
            if (this.sourceComboBox.SelectedItem.ToString().ToLower() != StringTable.StringAt862Len8())
            {
                // This uses the same reverse lookup by display value as the target combo, with the
                // same null key when no value matches.
                key = Translations.FirstOrDefault(x => x.Value == sourceComboBox.SelectedItem.ToString()).Key;
                this.translationData.AppendMapping(key);
            }
            if (key == this.translationData.ActiveProfile)
            {
                MessageBox.Show(string.Format(CadExtension.GetLocalizedText(150), key), CadExtension.GetLocalizedText(152));
                LoadTranslations();
            }
            else
            {
                // ActiveSource and selectedSource change only when the key differs from
                // ActiveProfile.
                this.translationData.ActiveSource = key;
                this.selectedSource = key;
            }
        }

        /// <summary>
        /// The three export handlers differ only in which radio button's Tag they store, both in
        /// translationData.InstallPath and in the INI file.
        /// </summary>
        private void OnExportMTextChecked(object sender, EventArgs e)
        {
            // Nothing happens until isReady is true, so setting these radio buttons before then
            // writes neither the property nor the file.
            if (isReady == true)
            {
                translationData.InstallPath = this.mTextRadio.Tag.ToString();
                IniFile ini = new IniFile(cachedFilePath + StringTable.StringAt13642Len30());
                // The third argument matches the one SaveOption passes, so the choice is stored
                // alongside the check box options.
                ini.WriteString(StringTable.StringAt1986Len24(), this.mTextRadio.Tag.ToString(), StringTable.StringAt802Len20());
            }
        }

        private void OnExportTextChecked(object sender, EventArgs e)
        {
            if (isReady == true)
            {
                translationData.InstallPath = this.textRadio.Tag.ToString();
                IniFile ini = new IniFile(cachedFilePath + StringTable.StringAt13642Len30());
                ini.WriteString(StringTable.StringAt1986Len24(), this.textRadio.Tag.ToString(), StringTable.StringAt802Len20());
            }
        }

        private void OnExportMLeaderChecked(object sender, EventArgs e)
        {
            if (isReady == true)
            {
                translationData.InstallPath = this.bothRadio.Tag.ToString();
                IniFile ini = new IniFile(cachedFilePath + StringTable.StringAt13642Len30());
                ini.WriteString(StringTable.StringAt1986Len24(), this.bothRadio.Tag.ToString(), StringTable.StringAt802Len20());
            }
        }

        /// <summary>
        /// Clears the translatable flag and reports on the status bar, unlike OnAutoUpdateOn, which
        /// only sets the flag.
        /// </summary>
        private void OnAutoUpdateOff(object sender, EventArgs e)
        {
            translationData.ApplyTranslatableFlag(false);
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Clears the untranslatable flag and reports on the status bar, unlike OnOverlayOn, which
        /// only sets the flag.
        /// </summary>
        private void OnOverlayOff(object sender, EventArgs e)
        {
            translationData.ApplyUntranslatableFlag(false);
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Unhides the translation records first and then shows the translatable entities.
        /// OnClearAllClick does the same but shows the non-translatable entities instead.
        /// </summary>
        private void OnResetAndRefresh(object sender, EventArgs e)
        {
            translationData.UnhideTranslationRecords();
            translationData.ShowTranslatableEntities();
        }

        private void OnReset(object sender, EventArgs e)
        {
            translationData.UnhideTranslationRecords();
        }

        private void OnLoadSettingsClick(object sender, EventArgs e)
        {
            // The system variable is cast to string, so a non-string value throws
            // InvalidCastException, while a null value skips the launch.
            string rootPath = (string)Application.GetSystemVariable(StringTable.StringAt1928Len20());
            if (rootPath != null)
            {
                string filePath = Path.Combine(rootPath, StringTable.StringAt5306Len24());
                // Starts the combined file path as a process with a fixed argument string.
                // OnSaveSettingsClick runs the same steps.
                Process.Start(filePath, StringTable.StringAt792Len30());
            }
        }

        /// <summary>
        /// Opens the dictionary editor as a modal dialog over the current Translations.
        /// </summary>
        private void OnEditDictionaryClick(object sender, EventArgs e)
        {
            ExportForm form = new ExportForm(Translations);
            // Only an OK result reloads the mappings, so a cancelled dialog leaves the combos and
            // Translations unchanged.
            if (form.ShowDialog() == DialogResult.OK)
            {
                translationData.SourceMappings = translationData.LoadForwardMap();
                // Translations is reassigned to the freshly loaded SourceMappings before the
                // combos are rebuilt from it.
                Translations = translationData.SourceMappings;
                LoadTranslations();
                WidenLanguageList();
            }
            // A form shown with ShowDialog is hidden rather than disposed on close, so it is
            // disposed here.
            form.Dispose();
        }

        private void OnSaveSettingsClick(object sender, EventArgs e)
        {
            string rootPath = (string)Application.GetSystemVariable(StringTable.StringAt1928Len20());
            if (rootPath != null)
            {
                string filePath = Path.Combine(rootPath, StringTable.StringAt5306Len24());
                Process.Start(filePath, StringTable.StringAt792Len30());
            }
        }

        /// <summary>
        /// Follows the same steps as OnEditDictionaryClick.
        /// </summary>
        private void OnManageDictionaryClick(object sender, EventArgs e)
        {
            ExportForm form = new ExportForm(Translations);
            if (form.ShowDialog() == DialogResult.OK)
            {
                translationData.SourceMappings = translationData.LoadForwardMap();
                Translations = translationData.SourceMappings;
                LoadTranslations();
                WidenLanguageList();
            }
            form.Dispose();
        }

        private void OnClearAllClick(object sender, EventArgs e)
        {
            translationData.UnhideTranslationRecords();
            translationData.ShowNotTranslatableEntities();
        }

        /// <summary>
        /// Only sets the flag and shows no status message.
        /// </summary>
        private void OnAutoUpdateOn(object sender, EventArgs e)
        {
            translationData.ApplyTranslatableFlag(true);
        }

        private void OnOverlayOn(object sender, EventArgs e)
        {
            translationData.ApplyUntranslatableFlag(true);
        }

        /// <summary>
        /// Each check box handler sets one translationData property and saves the same value under
        /// its own key.
        /// </summary>
        private void OnAutoSaveCheckChanged(object sender, EventArgs e)
        {
            translationData.ApplyToSelection = autoSaveCheck.Checked;
            SaveOption(StringTable.StringAt1796Len16(), autoSaveCheck.Checked);
        }

        private void OnAutoSelectCheckChanged(object sender, EventArgs e)
        {
            translationData.KeepOriginals = autoSelectCheck.Checked;
            SaveOption(StringTable.StringAt5468Len26(), autoSelectCheck.Checked);
        }

        private void OnMarkCheckChanged(object sender, EventArgs e)
        {
            translationData.ReplaceEntities = markCheck.Checked;
            SaveOption(StringTable.StringAt5236Len36(), markCheck.Checked);
        }

        /// <summary>Writes an option to the settings file that Initialize reads it from.</summary>
        private void SaveOption(string key, bool value)
        {
            IniFile ini = new IniFile(cachedFilePath + StringTable.StringAt13642Len30());
            // A bool is written as "True" or "False" by ToString.
            ini.WriteString(key, value.ToString(), StringTable.StringAt802Len20());
        }

        /// <summary>The close and help buttons share the footer's width.</summary>
        private void ArrangeControls()
        {
            // Integer division can leave one pixel, which goes to the help button. For example, a
            // width of 301 gives the close button 150 and the help button 151, so together they
            // always fill the footer.
            this.closeButton.Width = this.footerPanel.ClientSize.Width / 2;
            this.helpButton.Width = this.footerPanel.ClientSize.Width - this.closeButton.Width;
        }

        /// <summary>
        /// Only re-splits the footer buttons.
        /// </summary>
        private void RefreshOnIdle()
        {
            ArrangeControls();
        }

        /// <summary>Widens the target language list so that its longest name shows whole.</summary>
        private void WidenLanguageList()
        {
            // Math.Max keeps the current width, so the drop-down only ever grows. For example, a
            // width of 120 and an item measuring 150 pixels in the combo's font give 150. Removing
            // items never narrows it.
            foreach (object item in this.usedLanguageComboBox.Items)
                this.usedLanguageComboBox.DropDownWidth = Math.Max(this.usedLanguageComboBox.DropDownWidth, TextRenderer.MeasureText(item.ToString(), this.usedLanguageComboBox.Font).Width);
        }

        /// <summary>
        /// Disables three of the four edit buttons and leaves editDeleteButton as it is. Any
        /// refresh handler that calls EnableControls enables them again.
        /// </summary>
        public void DisableEditButtons()
        {
            this.editAddButton.Enabled = false;
            this.editRemoveButton.Enabled = false;
            this.addTranslationButton.Enabled = false;
        }

        public void EnableEditButtons()
        {
            this.editAddButton.Enabled = true;
            this.editRemoveButton.Enabled = true;
            this.addTranslationButton.Enabled = true;
        }

        private void OnOpenTranslatorClick(object sender, EventArgs e)
        {
            Application.MainWindow.Focus();
            // Sends a fixed command string to the active document, which must exist because
            // MdiActiveDocument is dereferenced without a check.
            Application.DocumentManager.MdiActiveDocument.SendStringToExecute(StringTable.StringAt424Len38(), false, false, true);
        }

        /// <summary>
        /// Translates the whole drawing and, if ApplyToSelection is set, translates again with null
        /// ids. It then syncs the language combo the same way as RefreshSelection.
        /// </summary>
        private void ReloadSelection(object sender, EventArgs e)
        {
            DisableControls();
            this.translationData.TranslateWholeDrawing();
            if (this.translationData.ApplyToSelection) this.translationData.TranslateEntities("", false, null);
            if (this.Translations.ContainsKey(this.translationData.ActiveProfile))
            {
                string mapping = this.translationData.TargetMappings[this.translationData.ActiveProfile];
                string[] mappingParts = mapping.Split('|');
                string[] nameParts = mappingParts[0].Split('>');
                if (!this.usedLanguageComboBox.Items.Contains(nameParts[1]))
                {
                    this.usedLanguageComboBox.Items.Add(nameParts[1]);
                    WidenLanguageList();
                }
                this.usedLanguageComboBox.SelectedItem = nameParts[1];
            }
            EnableControls();
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        private void OnTranslateClick(object sender, EventArgs e)
        {
            Application.MainWindow.Focus();
            if (this.usedLanguageComboBox.SelectedItem != null)
            {
                // The display name is mapped to a key in the same way as in OnApplyClick.
                string language = (string)(this.usedLanguageComboBox.SelectedItem.ToString() == StringTable.StringAt2642Len16() ? StringTable.StringAt582Len6() : Translations.FirstOrDefault(x => x.Value == usedLanguageComboBox.SelectedItem.ToString()).Key);
                // The fixed key is translated with true and any other found key with false. A null
                // key from an unmatched name translates nothing.
                if (language == StringTable.StringAt582Len6())
                {
                    this.translationData.TranslateSelection(language, true);
                }
                else if (language != null)
                {
                    this.translationData.TranslateSelection(language, false);
                }
            }
            else
            {
                // With nothing selected, only any typed text is cleared. The status message below
                // is still shown.
                this.usedLanguageComboBox.Text = "";
            }
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        private void OnTranslateDefaultClick(object sender, EventArgs e)
        {
            Application.MainWindow.Focus();
            // Always uses the fixed language key with true, as the special branch of
            // OnTranslateClick does.
            this.translationData.TranslateSelection(StringTable.StringAt582Len6(), true);
            Utils.StatusBarMessage(StringTable.StringAt1948Len4());
        }

        /// <summary>
        /// Adds the display name of every language that ListUsedLanguages returns, without removing
        /// names that are already in the combo.
        /// </summary>
        private void RefreshComboItems(object sender, EventArgs e)
        {
            List<string> languages = this.translationData.ListUsedLanguages(false, true);

            foreach (string language in languages)
            {
                // Each returned language must be a key in TargetMappings and follow the
                // "x>Name|..." format parsed in RefreshSelection, or the lookup or the split
                // throws.
                string mapping = this.translationData.TargetMappings[language];
                string[] mappingParts = mapping.Split('|');
                string[] nameParts = mappingParts[0].Split('>');
                // Display names already in the combo are skipped. WidenLanguageList runs once
                // after the loop, even if nothing was added.
                if (!this.usedLanguageComboBox.Items.Contains(nameParts[1]))
                {
                    this.usedLanguageComboBox.Items.Add(nameParts[1]);
                }
            }
            WidenLanguageList();
        }

        protected override void Dispose(bool disposing)
        {
            // The handler is removed only on an explicit dispose with handlers set. The
            // application-wide event keeps a reference to documentHandlers as long as the handler
            // stays subscribed.
            if (disposing && documentHandlers != null)
                LanlaZa.ApplicationServices.Core.Application.DocumentManager.DocumentBecameCurrent -= documentHandlers.OnDocumentActivated;
            // The base class then disposes the panel's child controls and components.
            base.Dispose(disposing);
        }
    }
}
