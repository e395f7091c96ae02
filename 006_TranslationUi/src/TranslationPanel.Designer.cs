namespace TranslationUi
{
    public partial class TranslationPanel : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sourceComboBox = new System.Windows.Forms.ComboBox();
            this.layerLabel = new System.Windows.Forms.Label();
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.mainTab = new System.Windows.Forms.TabPage();
            this.actionGroup = new System.Windows.Forms.GroupBox();
            this.topButton4 = new System.Windows.Forms.Button();
            this.markAllButton = new System.Windows.Forms.Button();
            this.bottomButton2 = new System.Windows.Forms.Button();
            this.bottomButton3 = new System.Windows.Forms.Button();
            this.bottomButton1 = new System.Windows.Forms.Button();
            this.makeNotTranslatableButton = new System.Windows.Forms.Button();
            this.makeTranslatableButton = new System.Windows.Forms.Button();
            this.pageGroup = new System.Windows.Forms.GroupBox();
            this.oriSelectedButton = new System.Windows.Forms.Button();
            this.pageEditButton = new System.Windows.Forms.Button();
            this.pageNewButton = new System.Windows.Forms.Button();
            this.usedLanguageComboBox = new System.Windows.Forms.ComboBox();
            this.pageBrowseButton = new System.Windows.Forms.Button();
            this.editGroup = new System.Windows.Forms.GroupBox();
            this.editRemoveButton = new System.Windows.Forms.Button();
            this.editLabel = new System.Windows.Forms.Label();
            this.targetComboBox = new System.Windows.Forms.ComboBox();
            this.editAddButton = new System.Windows.Forms.Button();
            this.addTranslationButton = new System.Windows.Forms.Button();
            this.editDeleteButton = new System.Windows.Forms.Button();
            this.layerGroup = new System.Windows.Forms.GroupBox();
            this.layerButton4 = new System.Windows.Forms.Button();
            this.layerButton3 = new System.Windows.Forms.Button();
            this.layerButton2 = new System.Windows.Forms.Button();
            this.layerButton1 = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.languagesButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.optionsTab = new System.Windows.Forms.TabPage();
            this.markCheck = new System.Windows.Forms.CheckBox();
            this.autoSelectCheck = new System.Windows.Forms.CheckBox();
            this.defaultButton = new System.Windows.Forms.Button();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.helpButton = new System.Windows.Forms.Button();
            this.displayGroup = new System.Windows.Forms.GroupBox();
            this.displayLabel = new System.Windows.Forms.Label();
            this.mTextRadio = new System.Windows.Forms.RadioButton();
            this.textRadio = new System.Windows.Forms.RadioButton();
            this.bothRadio = new System.Windows.Forms.RadioButton();
            this.autoSaveCheck = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainTabs.SuspendLayout();
            this.mainTab.SuspendLayout();
            this.actionGroup.SuspendLayout();
            this.pageGroup.SuspendLayout();
            this.editGroup.SuspendLayout();
            this.layerGroup.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.optionsTab.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.displayGroup.SuspendLayout();
            this.SuspendLayout();

            // 
            // sourceComboBox
            // 
            this.sourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceComboBox.FormattingEnabled = true;
            this.sourceComboBox.Location = new System.Drawing.Point(9, 28);
            this.sourceComboBox.Name = StringTable.StringAt15314Len28();
            this.sourceComboBox.Size = new System.Drawing.Size(226, 21);
            this.sourceComboBox.TabIndex = 1;
            this.sourceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSourceComboChanged);
            // 
            // layerLabel
            // 
            this.layerLabel.AutoSize = true;
            this.layerLabel.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerLabel.Location = new System.Drawing.Point(6, 12);
            this.layerLabel.Name = StringTable.StringAt15086Len22();
            this.layerLabel.Size = new System.Drawing.Size(98, 13);
            this.layerLabel.TabIndex = 3;
            this.layerLabel.Text = StringTable.StringAt14526Len30();
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.mainTab);
            this.mainTabs.Controls.Add(this.optionsTab);
            this.mainTabs.Location = new System.Drawing.Point(0, 0);
            this.mainTabs.Name = StringTable.StringAt14248Len26();
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(249, 575);
            this.mainTabs.TabIndex = 5;
            // 
            // mainTab
            // 
            this.mainTab.AutoScroll = true;
            this.mainTab.Controls.Add(this.actionGroup);
            this.mainTab.Controls.Add(this.pageGroup);
            this.mainTab.Controls.Add(this.editGroup);
            this.mainTab.Controls.Add(this.layerGroup);
            this.mainTab.Controls.Add(this.buttonPanel);
            this.mainTab.Location = new System.Drawing.Point(4, 22);
            this.mainTab.Name = StringTable.StringAt8592Len26();
            this.mainTab.Padding = new System.Windows.Forms.Padding(3);
            this.mainTab.Size = new System.Drawing.Size(241, 549);
            this.mainTab.TabIndex = 0;
            this.mainTab.Text = StringTable.StringAt13420Len20();
            this.mainTab.UseVisualStyleBackColor = true;
            // 
            // actionGroup
            // 
            this.actionGroup.Controls.Add(this.topButton4);
            this.actionGroup.Controls.Add(this.markAllButton);
            this.actionGroup.Controls.Add(this.bottomButton2);
            this.actionGroup.Controls.Add(this.bottomButton3);
            this.actionGroup.Controls.Add(this.bottomButton1);
            this.actionGroup.Controls.Add(this.makeNotTranslatableButton);
            this.actionGroup.Controls.Add(this.makeTranslatableButton);
            this.actionGroup.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.actionGroup.Location = new System.Drawing.Point(6, 337);
            this.actionGroup.Name = StringTable.StringAt2338Len18();
            this.actionGroup.Size = new System.Drawing.Size(223, 136);
            this.actionGroup.TabIndex = 4;
            this.actionGroup.TabStop = false;
            this.actionGroup.Text = StringTable.StringAt12048Len36();
            // 
            // topButton4
            // 
            this.topButton4.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.topButton4.Image = global::PRIDAVAN.Properties.Resources.lg_unmarkall;
            this.topButton4.Location = new System.Drawing.Point(163, 23);
            this.topButton4.Name = StringTable.StringAt14074Len30();
            this.topButton4.Size = new System.Drawing.Size(44, 44);
            this.topButton4.TabIndex = 18;
            this.topButton4.UseVisualStyleBackColor = true;
            this.topButton4.Click += new System.EventHandler(this.OnOverlayOn);
            // 
            // markAllButton
            // 
            this.markAllButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markAllButton.Image = global::PRIDAVAN.Properties.Resources.lg_markall;
            this.markAllButton.Location = new System.Drawing.Point(113, 23);
            this.markAllButton.Name = StringTable.StringAt7736Len26();
            this.markAllButton.Size = new System.Drawing.Size(44, 44);
            this.markAllButton.TabIndex = 17;
            this.markAllButton.UseVisualStyleBackColor = true;
            this.markAllButton.Click += new System.EventHandler(this.OnAutoUpdateOn);
            // 
            // bottomButton2
            // 
            this.bottomButton2.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottomButton2.Image = global::PRIDAVAN.Properties.Resources.lg_shownottranslatable;
            this.bottomButton2.Location = new System.Drawing.Point(80, 80);
            this.bottomButton2.Name = StringTable.StringAt10854Len32();
            this.bottomButton2.Size = new System.Drawing.Size(61, 44);
            this.bottomButton2.TabIndex = 20;
            this.bottomButton2.UseVisualStyleBackColor = true;
            this.bottomButton2.Click += new System.EventHandler(this.OnClearAllClick);
            // 
            // bottomButton3
            // 
            this.bottomButton3.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottomButton3.Image = global::PRIDAVAN.Properties.Resources.ShowAll;
            this.bottomButton3.Location = new System.Drawing.Point(147, 80);
            this.bottomButton3.Name = StringTable.StringAt10394Len26();
            this.bottomButton3.Size = new System.Drawing.Size(61, 44);
            this.bottomButton3.TabIndex = 21;
            this.toolTip.SetToolTip(this.bottomButton3, StringTable.StringAt9896Len24());
            this.bottomButton3.UseVisualStyleBackColor = true;
            this.bottomButton3.Click += new System.EventHandler(this.OnReset);
            // 
            // bottomButton1
            // 
            this.bottomButton1.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bottomButton1.Image = global::PRIDAVAN.Properties.Resources.ShowTranslatable;
            this.bottomButton1.Location = new System.Drawing.Point(13, 80);
            this.bottomButton1.Name = StringTable.StringAt8376Len28();
            this.bottomButton1.Size = new System.Drawing.Size(61, 44);
            this.bottomButton1.TabIndex = 19;
            this.toolTip.SetToolTip(this.bottomButton1, StringTable.StringAt8036Len36());
            this.bottomButton1.UseVisualStyleBackColor = true;
            this.bottomButton1.Click += new System.EventHandler(this.OnResetAndRefresh);
            // 
            // makeNotTranslatableButton
            // 
            this.makeNotTranslatableButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makeNotTranslatableButton.Image = global::PRIDAVAN.Properties.Resources.MakeNotTranslatable;
            this.makeNotTranslatableButton.Location = new System.Drawing.Point(63, 23);
            this.makeNotTranslatableButton.Name = StringTable.StringAt7412Len24();
            this.makeNotTranslatableButton.Size = new System.Drawing.Size(44, 44);
            this.makeNotTranslatableButton.TabIndex = 16;
            this.toolTip.SetToolTip(this.makeNotTranslatableButton, StringTable.StringAt6650Len34());
            this.makeNotTranslatableButton.UseVisualStyleBackColor = true;
            this.makeNotTranslatableButton.Click += new System.EventHandler(this.OnOverlayOff);
            // 
            // makeTranslatableButton
            // 
            this.makeTranslatableButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makeTranslatableButton.Image = global::PRIDAVAN.Properties.Resources.MakeTranslatable;
            this.makeTranslatableButton.Location = new System.Drawing.Point(14, 23);
            this.makeTranslatableButton.Name = StringTable.StringAt6256Len20();
            this.makeTranslatableButton.Size = new System.Drawing.Size(44, 44);
            this.makeTranslatableButton.TabIndex = 15;
            this.toolTip.SetToolTip(this.makeTranslatableButton, StringTable.StringAt5822Len44());
            this.makeTranslatableButton.UseVisualStyleBackColor = true;
            this.makeTranslatableButton.Click += new System.EventHandler(this.OnAutoUpdateOff);
            // 
            // pageGroup
            // 
            this.pageGroup.Controls.Add(this.oriSelectedButton);
            this.pageGroup.Controls.Add(this.pageEditButton);
            this.pageGroup.Controls.Add(this.pageNewButton);
            this.pageGroup.Controls.Add(this.usedLanguageComboBox);
            this.pageGroup.Controls.Add(this.pageBrowseButton);
            this.pageGroup.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageGroup.Location = new System.Drawing.Point(6, 144);
            this.pageGroup.Name = StringTable.StringAt5368Len18();
            this.pageGroup.Size = new System.Drawing.Size(223, 107);
            this.pageGroup.TabIndex = 3;
            this.pageGroup.TabStop = false;
            this.pageGroup.Text = StringTable.StringAt5046Len34();
            // 
            // oriSelectedButton
            // 
            this.oriSelectedButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oriSelectedButton.Image = global::PRIDAVAN.Properties.Resources.lg_oriselected;
            this.oriSelectedButton.Location = new System.Drawing.Point(161, 50);
            this.oriSelectedButton.Name = StringTable.StringAt2234Len44();
            this.oriSelectedButton.Size = new System.Drawing.Size(44, 44);
            this.oriSelectedButton.TabIndex = 10;
            this.toolTip.SetToolTip(this.oriSelectedButton, StringTable.StringAt3626Len48());
            this.oriSelectedButton.UseVisualStyleBackColor = true;
            this.oriSelectedButton.Click += new System.EventHandler(this.OnTranslateDefaultClick);
            // 
            // pageEditButton
            // 
            this.pageEditButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageEditButton.Image = global::PRIDAVAN.Properties.Resources.lg_showselected;
            this.pageEditButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pageEditButton.Location = new System.Drawing.Point(64, 50);
            this.pageEditButton.Name = StringTable.StringAt2920Len36();
            this.pageEditButton.Size = new System.Drawing.Size(45, 44);
            this.pageEditButton.TabIndex = 8;
            this.toolTip.SetToolTip(this.pageEditButton, StringTable.StringAt3534Len92());
            this.pageEditButton.UseVisualStyleBackColor = true;
            this.pageEditButton.Click += new System.EventHandler(this.OnTranslateClick);
            // 
            // pageNewButton
            // 
            this.pageNewButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageNewButton.Image = global::PRIDAVAN.Properties.Resources.lg_translate_show;
            this.pageNewButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pageNewButton.Location = new System.Drawing.Point(13, 50);
            this.pageNewButton.Name = StringTable.StringAt772Len20();
            this.pageNewButton.Size = new System.Drawing.Size(45, 44);
            this.pageNewButton.TabIndex = 7;
            this.toolTip.SetToolTip(this.pageNewButton, StringTable.StringAt3534Len92());
            this.pageNewButton.UseVisualStyleBackColor = true;
            this.pageNewButton.Click += new System.EventHandler(this.OnApplyClick);
            // 
            // usedLanguageComboBox
            // 
            this.usedLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.usedLanguageComboBox.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.usedLanguageComboBox.FormattingEnabled = true;
            this.usedLanguageComboBox.Location = new System.Drawing.Point(13, 23);
            this.usedLanguageComboBox.Name = StringTable.StringAt552Len24();
            this.usedLanguageComboBox.Size = new System.Drawing.Size(194, 21);
            this.usedLanguageComboBox.TabIndex = 6;
            this.usedLanguageComboBox.DropDown += new System.EventHandler(this.RefreshComboItems);
            // 
            // pageBrowseButton
            // 
            this.pageBrowseButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pageBrowseButton.Image = global::PRIDAVAN.Properties.Resources.lg_translate_ori;
            this.pageBrowseButton.Location = new System.Drawing.Point(113, 50);
            this.pageBrowseButton.Name = StringTable.StringAt158Len28();
            this.pageBrowseButton.Size = new System.Drawing.Size(44, 44);
            this.pageBrowseButton.TabIndex = 9;
            this.toolTip.SetToolTip(this.pageBrowseButton, StringTable.StringAt3626Len48());
            this.pageBrowseButton.UseVisualStyleBackColor = true;
            this.pageBrowseButton.Click += new System.EventHandler(this.OnApplyDefaultClick);
            // 
            // editGroup
            // 
            this.editGroup.Controls.Add(this.editRemoveButton);
            this.editGroup.Controls.Add(this.editLabel);
            this.editGroup.Controls.Add(this.targetComboBox);
            this.editGroup.Controls.Add(this.editAddButton);
            this.editGroup.Controls.Add(this.addTranslationButton);
            this.editGroup.Controls.Add(this.editDeleteButton);
            this.editGroup.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editGroup.Location = new System.Drawing.Point(6, 6);
            this.editGroup.Name = StringTable.StringAt4598Len18();
            this.editGroup.Size = new System.Drawing.Size(223, 132);
            this.editGroup.TabIndex = 0;
            this.editGroup.TabStop = false;
            this.editGroup.Text = StringTable.StringAt5844Len14();
            // 
            // editRemoveButton
            // 
            this.editRemoveButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editRemoveButton.Image = global::PRIDAVAN.Properties.Resources.lg_translateallmarked;
            this.editRemoveButton.Location = new System.Drawing.Point(63, 74);
            this.editRemoveButton.Name = StringTable.StringAt14626Len42();
            this.editRemoveButton.Size = new System.Drawing.Size(44, 44);
            this.editRemoveButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.editRemoveButton, StringTable.StringAt15374Len76());
            this.editRemoveButton.UseVisualStyleBackColor = true;
            this.editRemoveButton.Click += new System.EventHandler(this.ReloadSelection);
            // 
            // editLabel
            // 
            this.editLabel.AutoSize = true;
            this.editLabel.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editLabel.Location = new System.Drawing.Point(11, 25);
            this.editLabel.Name = StringTable.StringAt8418Len32();
            this.editLabel.Size = new System.Drawing.Size(134, 13);
            this.editLabel.TabIndex = 6;
            this.editLabel.Text = StringTable.StringAt13278Len44();
            // 
            // targetComboBox
            // 
            this.targetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.targetComboBox.FormattingEnabled = true;
            this.targetComboBox.Location = new System.Drawing.Point(13, 41);
            this.targetComboBox.Name = StringTable.StringAt11502Len38();
            this.targetComboBox.Size = new System.Drawing.Size(194, 21);
            this.targetComboBox.TabIndex = 1;
            this.targetComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTargetComboChanged);
            // 
            // editAddButton
            // 
            this.editAddButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editAddButton.Image = global::PRIDAVAN.Properties.Resources.lg_translate_all;
            this.editAddButton.Location = new System.Drawing.Point(13, 74);
            this.editAddButton.Name = StringTable.StringAt5866Len20();
            this.editAddButton.Size = new System.Drawing.Size(44, 44);
            this.editAddButton.TabIndex = 2;
            this.toolTip.SetToolTip(this.editAddButton, StringTable.StringAt15374Len76());
            this.editAddButton.UseVisualStyleBackColor = true;
            this.editAddButton.Click += new System.EventHandler(this.ReloadTranslations);
            // 
            // addTranslationButton
            // 
            this.addTranslationButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addTranslationButton.Image = global::PRIDAVAN.Properties.Resources.AddTranslation;
            this.addTranslationButton.Location = new System.Drawing.Point(111, 74);
            this.addTranslationButton.Name = StringTable.StringAt10582Len24();
            this.addTranslationButton.Size = new System.Drawing.Size(44, 44);
            this.addTranslationButton.TabIndex = 4;
            this.toolTip.SetToolTip(this.addTranslationButton, StringTable.StringAt10166Len56());
            this.addTranslationButton.UseVisualStyleBackColor = true;
            this.addTranslationButton.Click += new System.EventHandler(this.RefreshSelection);
            // 
            // editDeleteButton
            // 
            this.editDeleteButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editDeleteButton.Image = global::PRIDAVAN.Properties.Resources.RemoveTranslation;
            this.editDeleteButton.Location = new System.Drawing.Point(161, 74);
            this.editDeleteButton.Name = StringTable.StringAt8148Len24();
            this.editDeleteButton.Size = new System.Drawing.Size(44, 44);
            this.editDeleteButton.TabIndex = 5;
            this.toolTip.SetToolTip(this.editDeleteButton, StringTable.StringAt7840Len74());
            this.editDeleteButton.UseVisualStyleBackColor = true;
            this.editDeleteButton.Click += new System.EventHandler(this.OnBatchRun);
            // 
            // layerGroup
            // 
            this.layerGroup.Controls.Add(this.layerButton4);
            this.layerGroup.Controls.Add(this.layerButton3);
            this.layerGroup.Controls.Add(this.layerButton2);
            this.layerGroup.Controls.Add(this.layerButton1);
            this.layerGroup.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerGroup.Location = new System.Drawing.Point(6, 257);
            this.layerGroup.Name = StringTable.StringAt6276Len18();
            this.layerGroup.Size = new System.Drawing.Size(223, 74);
            this.layerGroup.TabIndex = 1;
            this.layerGroup.TabStop = false;
            this.layerGroup.Text = StringTable.StringAt14424Len50();
            // 
            // layerButton4
            // 
            this.layerButton4.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerButton4.Image = global::PRIDAVAN.Properties.Resources.lg_translate_attribute1;
            this.layerButton4.Location = new System.Drawing.Point(163, 19);
            this.layerButton4.Name = StringTable.StringAt14392Len32();
            this.layerButton4.Size = new System.Drawing.Size(44, 44);
            this.layerButton4.TabIndex = 14;
            this.toolTip.SetToolTip(this.layerButton4, StringTable.StringAt5616Len42());
            this.layerButton4.UseVisualStyleBackColor = true;
            this.layerButton4.Click += new System.EventHandler(this.OnCleanClick);
            // 
            // layerButton3
            // 
            this.layerButton3.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerButton3.Image = global::PRIDAVAN.Properties.Resources.lg_translate_mleader;
            this.layerButton3.Location = new System.Drawing.Point(113, 19);
            this.layerButton3.Name = StringTable.StringAt3778Len28();
            this.layerButton3.Size = new System.Drawing.Size(44, 44);
            this.layerButton3.TabIndex = 13;
            this.toolTip.SetToolTip(this.layerButton3, StringTable.StringAt3424Len56());
            this.layerButton3.UseVisualStyleBackColor = true;
            this.layerButton3.Click += new System.EventHandler(this.OnEditMLeaderClick);
            // 
            // layerButton2
            // 
            this.layerButton2.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerButton2.Image = global::PRIDAVAN.Properties.Resources.lg_translate_text1;
            this.layerButton2.Location = new System.Drawing.Point(63, 19);
            this.layerButton2.Name = StringTable.StringAt11578Len22();
            this.layerButton2.Size = new System.Drawing.Size(44, 44);
            this.layerButton2.TabIndex = 12;
            this.toolTip.SetToolTip(this.layerButton2, StringTable.StringAt488Len50());
            this.layerButton2.UseVisualStyleBackColor = true;
            this.layerButton2.Click += new System.EventHandler(this.OnEditTextClick);
            // 
            // layerButton1
            // 
            this.layerButton1.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerButton1.Image = global::PRIDAVAN.Properties.Resources.lg_translate_mtext1;
            this.layerButton1.Location = new System.Drawing.Point(13, 19);
            this.layerButton1.Name = StringTable.StringAt1812Len24();
            this.layerButton1.Size = new System.Drawing.Size(44, 44);
            this.layerButton1.TabIndex = 11;
            this.toolTip.SetToolTip(this.layerButton1, StringTable.StringAt986Len36());
            this.layerButton1.UseVisualStyleBackColor = true;
            this.layerButton1.Click += new System.EventHandler(this.OnEditMTextClick);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.languagesButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Location = new System.Drawing.Point(6, 495);
            this.buttonPanel.Name = StringTable.StringAt12848Len12();
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.buttonPanel.Size = new System.Drawing.Size(223, 50);
            this.buttonPanel.TabIndex = 10;

            // languagesButton
            this.languagesButton.BackColor = System.Drawing.Color.Transparent;
            this.languagesButton.Image = global::PRIDAVAN.Properties.Resources.lg_tradlanguages;
            this.languagesButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.languagesButton.Location = new System.Drawing.Point(162, 5);
            this.languagesButton.Name = StringTable.StringAt6600Len48();
            this.languagesButton.Size = new System.Drawing.Size(43, 43);
            this.languagesButton.TabIndex = 23;
            this.toolTip.SetToolTip(this.languagesButton, StringTable.StringAt5616Len42());
            this.languagesButton.UseVisualStyleBackColor = false;
            this.languagesButton.Click += new System.EventHandler(this.OnEditDictionaryClick);

            // cancelButton
            this.cancelButton.BackColor = System.Drawing.Color.Transparent;
            this.cancelButton.Image = global::PRIDAVAN.Properties.Resources.lg_tradhelp1;
            this.cancelButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(13, 5);
            this.cancelButton.Name = StringTable.StringAt2318Len20();
            this.cancelButton.Size = new System.Drawing.Size(43, 43);
            this.cancelButton.TabIndex = 22;
            this.toolTip.SetToolTip(this.cancelButton, StringTable.StringAt186Len8());
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.OnLoadSettingsClick);

            // ===== optionsTab =====
            this.optionsTab.AutoScroll = true;
            this.optionsTab.Controls.Add(this.markCheck);
            this.optionsTab.Controls.Add(this.autoSelectCheck);
            this.optionsTab.Controls.Add(this.defaultButton);
            this.optionsTab.Controls.Add(this.footerPanel);
            this.optionsTab.Controls.Add(this.displayGroup);
            this.optionsTab.Controls.Add(this.layerLabel);
            this.optionsTab.Controls.Add(this.sourceComboBox);
            this.optionsTab.Controls.Add(this.autoSaveCheck);
            this.optionsTab.Location = new System.Drawing.Point(4, 22);
            this.optionsTab.Name = StringTable.StringAt0Len22();
            this.optionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.optionsTab.Size = new System.Drawing.Size(241, 549);
            this.optionsTab.TabIndex = 1;
            this.optionsTab.Text = StringTable.StringAt194Len24();
            this.optionsTab.UseVisualStyleBackColor = true;

            // ===== markCheck =====
            this.markCheck.Location = new System.Drawing.Point(9, 434);
            this.markCheck.Name = StringTable.StringAt2716Len50();
            this.markCheck.Size = new System.Drawing.Size(226, 50);
            this.markCheck.TabIndex = 12;
            this.markCheck.Text = StringTable.StringAt2010Len86();
            this.markCheck.UseVisualStyleBackColor = true;
            this.markCheck.CheckedChanged += new System.EventHandler(this.OnMarkCheckChanged);

            // ===== autoSelectCheck =====
            this.autoSelectCheck.Location = new System.Drawing.Point(9, 320);
            this.autoSelectCheck.Name = StringTable.StringAt5452Len42();
            this.autoSelectCheck.Size = new System.Drawing.Size(226, 52);
            this.autoSelectCheck.TabIndex = 6;
            this.autoSelectCheck.Text = StringTable.StringAt13074Len128();
            this.autoSelectCheck.UseVisualStyleBackColor = true;
            this.autoSelectCheck.CheckedChanged += new System.EventHandler(this.OnAutoSelectCheckChanged);

            // ===== defaultButton =====
            this.defaultButton.BackColor = System.Drawing.Color.Transparent;
            this.defaultButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defaultButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.defaultButton.Location = new System.Drawing.Point(10, 270);
            this.defaultButton.Name = StringTable.StringAt6734Len44();
            this.defaultButton.Size = new System.Drawing.Size(225, 44);
            this.defaultButton.TabIndex = 5;
            this.defaultButton.Text = StringTable.StringAt15176Len50();
            this.defaultButton.UseVisualStyleBackColor = false;
            this.defaultButton.Click += new System.EventHandler(this.OnOpenTranslatorClick);

            // ===== footerPanel =====
            this.footerPanel.Controls.Add(this.closeButton);
            this.footerPanel.Controls.Add(this.helpButton);
            this.footerPanel.Location = new System.Drawing.Point(6, 495);
            this.footerPanel.Name = StringTable.StringAt8292Len12();
            this.footerPanel.Size = new System.Drawing.Size(223, 50);
            this.footerPanel.TabIndex = 11;

            // closeButton
            this.closeButton.BackColor = System.Drawing.Color.Transparent;
            this.closeButton.Image = global::PRIDAVAN.Properties.Resources.lg_tradhelp;
            this.closeButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(13, 5);
            this.closeButton.Name = StringTable.StringAt15176Len50();
            this.closeButton.Size = new System.Drawing.Size(43, 43);
            this.closeButton.TabIndex = 8;
            this.toolTip.SetToolTip(this.closeButton, StringTable.StringAt186Len8());
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.OnSaveSettingsClick);

            // helpButton
            this.helpButton.BackColor = System.Drawing.Color.Transparent;
            this.helpButton.Image = global::PRIDAVAN.Properties.Resources.lg_tradlanguages;
            this.helpButton.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpButton.Location = new System.Drawing.Point(162, 5);
            this.helpButton.Name = StringTable.StringAt6600Len50();
            this.helpButton.Size = new System.Drawing.Size(43, 43);
            this.helpButton.TabIndex = 9;
            this.toolTip.SetToolTip(this.helpButton, StringTable.StringAt5616Len42());
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.OnManageDictionaryClick);

            // ===== displayGroup =====
            this.displayGroup.Controls.Add(this.displayLabel);
            this.displayGroup.Controls.Add(this.mTextRadio);
            this.displayGroup.Controls.Add(this.textRadio);
            this.displayGroup.Controls.Add(this.bothRadio);
            this.displayGroup.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayGroup.Location = new System.Drawing.Point(9, 78);
            this.displayGroup.Name = StringTable.StringAt2668Len32();
            this.displayGroup.Size = new System.Drawing.Size(226, 169);
            this.displayGroup.TabIndex = 5;
            this.displayGroup.TabStop = false;
            this.displayGroup.Text = StringTable.StringAt2190Len42();
            // 
            // displayLabel
            // 
            this.displayLabel.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayLabel.Location = new System.Drawing.Point(11, 26);
            this.displayLabel.Name = StringTable.StringAt1286Len20();
            this.displayLabel.Size = new System.Drawing.Size(209, 54);
            this.displayLabel.TabIndex = 3;
            this.displayLabel.Text = StringTable.StringAt822Len164();
            // 
            // mTextRadio
            // 
            this.mTextRadio.AutoSize = true;
            this.mTextRadio.Checked = true;
            this.mTextRadio.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mTextRadio.Location = new System.Drawing.Point(14, 136);
            this.mTextRadio.Name = StringTable.StringAt14146Len16();
            this.mTextRadio.Size = new System.Drawing.Size(101, 17);
            this.mTextRadio.TabIndex = 4;
            this.mTextRadio.TabStop = true;
            this.mTextRadio.Tag = StringTable.StringAt1854Len2();
            this.mTextRadio.Text = StringTable.StringAt13704Len32();
            this.mTextRadio.UseVisualStyleBackColor = true;
            this.mTextRadio.CheckedChanged += new System.EventHandler(this.OnExportMTextChecked);
            // 
            // textRadio
            // 
            this.textRadio.AutoSize = true;
            this.textRadio.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textRadio.Location = new System.Drawing.Point(14, 113);
            this.textRadio.Name = StringTable.StringAt13400Len20();
            this.textRadio.Size = new System.Drawing.Size(111, 17);
            this.textRadio.TabIndex = 3;
            this.textRadio.Tag = StringTable.StringAt660Len2();
            this.textRadio.Text = StringTable.StringAt13202Len34();
            this.textRadio.UseVisualStyleBackColor = true;
            this.textRadio.CheckedChanged += new System.EventHandler(this.OnExportTextChecked);
            // 
            // bothRadio
            // 
            this.bothRadio.AutoSize = true;
            this.bothRadio.Font = new System.Drawing.Font(StringTable.StringAt12294Len40(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bothRadio.Location = new System.Drawing.Point(14, 90);
            this.bothRadio.Name = StringTable.StringAt11866Len22();
            this.bothRadio.Size = new System.Drawing.Size(114, 17);
            this.bothRadio.TabIndex = 2;
            this.bothRadio.Tag = StringTable.StringAt600Len2();
            this.bothRadio.Text = StringTable.StringAt11672Len36();
            this.bothRadio.UseVisualStyleBackColor = true;
            this.bothRadio.CheckedChanged += new System.EventHandler(this.OnExportMLeaderChecked);
            // 
            // autoSaveCheck
            // 
            this.autoSaveCheck.Location = new System.Drawing.Point(10, 378);
            this.autoSaveCheck.Name = StringTable.StringAt11338Len50();
            this.autoSaveCheck.Size = new System.Drawing.Size(226, 50);
            this.autoSaveCheck.TabIndex = 7;
            this.autoSaveCheck.Text = StringTable.StringAt10420Len144();
            this.autoSaveCheck.UseVisualStyleBackColor = true;
            this.autoSaveCheck.CheckedChanged += new System.EventHandler(this.OnAutoSaveCheckChanged);

            // ===== TranslationPanel =====
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTabs);
            this.Name = StringTable.StringAt8206Len34();
            this.Size = new System.Drawing.Size(252, 578);

            this.mainTabs.ResumeLayout(false);
            this.mainTab.ResumeLayout(false);
            this.actionGroup.ResumeLayout(false);
            this.pageGroup.ResumeLayout(false);
            this.editGroup.ResumeLayout(false);
            this.editGroup.PerformLayout();
            this.layerGroup.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.optionsTab.ResumeLayout(false);
            this.optionsTab.PerformLayout();
            this.footerPanel.ResumeLayout(false);
            this.displayGroup.ResumeLayout(false);
            this.displayGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
