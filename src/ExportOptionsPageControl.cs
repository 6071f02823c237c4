/*
 * Keeps export settings in step between a set of Windows Forms controls and the application's
 * saved Settings.Default store. LoadOptions copies each stored value into its control, and
 * SaveOptions copies the same nine values back and calls Save, so the two methods must be changed
 * together. The Load handler sets captions from resources and fills the two layer color lists with
 * names chosen by the current culture's three-letter Windows language code. CheckedChanged
 * handlers turn the folder text box and the cut-layer list on or off to follow the option that
 * governs each.
 */
using SpaceClaim.Api.V22.Examples.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SpaceClaim.Api.V22.Examples
{
    public class ExportOptionsPageControl : UserControl
    {
        private RadioButton radioButtonSaveAs;
        private GroupBox groupBox2;
        private RadioButton radioButtonPathFolder;
        private Button buttonParcourir;
        private GroupBox LayerBox;
        private ComboBox LayerCutcomboBox;
        private Label label2;
        private CheckBox CB_calque_deplie;
        private ComboBox LayercomboBox;
        private CheckBox CBfolder_add_assembly_name;
        private CheckBox CBfolder_name_asm;
        private CheckBox checkBox1;
        private TextBox TextBoxPathFolder;
        private GroupBox groupBoxCutExtremity;
        private TextBox textBoxCutBendLength;
        private ComboBox comboBoxCutBendLength;
        private Label labelValue;
        private Label labelTypeDimensionCutExtremity;
        private RadioButton radioButtonPathSpaceClaim;
        private System.ComponentModel.IContainer components = null;

        public ExportOptionsPageControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Combo boxes get their stored value through Text, so a stored name that is not in the
        /// item list still shows as typed text. Setting Checked to a value different from the
        /// current one raises CheckedChanged, so the enabled state of TextBoxPathFolder and
        /// LayerCutcomboBox follows the loaded values.
        /// </summary>
        public void LoadOptions()
        {
            Properties.Settings settings = global::SpaceClaim.Api.V22.Examples.Properties.Settings.Default;
            radioButtonSaveAs.Checked = settings.radioButtonSaveAs;
            radioButtonPathSpaceClaim.Checked = settings.radioButtonPathSpaceClaim;
            radioButtonPathFolder.Checked = settings.radioButtonPathFolder;
            TextBoxPathFolder.Text = settings.TextBoxPathFolder;
            LayercomboBox.Text = settings.LayerColorMarquage;
            LayerCutcomboBox.Text = settings.LayerColorCut;
            CB_calque_deplie.Checked = settings.calque_deplie;
            textBoxCutBendLength.Text = settings.textBoxCutBendLength;
            comboBoxCutBendLength.Text = settings.comboBoxCutBendLength;
        }

        /// <summary>
        /// The combo boxes are saved as their displayed text, not an index, so the stored layer
        /// colors are the localized names shown at the time.
        /// </summary>
        public void SaveOptions()
        {
            Properties.Settings settings = global::SpaceClaim.Api.V22.Examples.Properties.Settings.Default;
            settings.radioButtonSaveAs = radioButtonSaveAs.Checked;
            settings.radioButtonPathSpaceClaim = radioButtonPathSpaceClaim.Checked;
            settings.radioButtonPathFolder = radioButtonPathFolder.Checked;
            settings.LayerColorMarquage = LayercomboBox.Text;
            settings.LayerColorCut = LayerCutcomboBox.Text;
            settings.calque_deplie = CB_calque_deplie.Checked;
            settings.TextBoxPathFolder = TextBoxPathFolder.Text;
            settings.textBoxCutBendLength = textBoxCutBendLength.Text;
            settings.comboBoxCutBendLength = comboBoxCutBendLength.Text;
            settings.Save();
        }
        /// <summary>
        /// Items are appended with AddRange, so running this handler again would add the entries a
        /// second time. For example, under the code "FRA" the marking list gets Bleu, Rouge and
        /// Vert, and any code other than FRA or ITA falls through to the English names.
        /// </summary>
        private void ExportOptionsPageControl_Load(object sender, EventArgs e)
        {

            radioButtonSaveAs.Text = Properties.Resources.radioButton3Text;
            radioButtonPathFolder.Text = Properties.Resources.radioButton1Text;
            CB_calque_deplie.Text = Properties.Resources.CB_calque_deplieText;
            label2.Text = Properties.Resources.label2Text;
            // The cut-extremity type list gets two resource strings, Ratio first and then Length,
            // and SaveOptions stores whichever text is selected or typed.
            comboBoxCutBendLength.Items.AddRange(new object[] {Resources.Ratio ,Resources.Length});
            labelTypeDimensionCutExtremity.Text = Resources.labelTypeDimensionCutExtremity;
            labelValue.Text = Resources.labelValue;
            groupBoxCutExtremity.Text = Resources.groupBoxCutExtremityText;

            // Because the names are localized, a color saved under one language does not match an
            // entry in another language's list, although LoadOptions still shows it through Text.
            switch (CultureInfo.CurrentCulture.ThreeLetterWindowsLanguageName)
            {
                case "FRA":
                    LayercomboBox.Items.AddRange(new object[] { "Bleu", "Rouge", "Vert" });
                    LayerCutcomboBox.Items.AddRange(new object[] { "Noir", "Vert", "Cyan(Bystronic)" });
                    break;
                case "ITA":
                    LayercomboBox.Items.AddRange(new object[] { "Blu", "Rosso", "Verde" });
                    LayerCutcomboBox.Items.AddRange(new object[] { "Nero", "Verde", "Cyan(Bystronic)" });
                    break;
                default:
                    LayercomboBox.Items.AddRange(new object[] { "Blue", "Red", "Green" });
                    LayerCutcomboBox.Items.AddRange(new object[] { "Black", "Green", "Cyan(Bystronic)" });
                    break;
            }
        }

        private void buttonSTEP_Click(object sender, EventArgs e)
        {

            FolderBrowserDialog folderbrowserSTEP = new FolderBrowserDialog();
            // Affiche le répertoire du poste par défaut au démarrage
            folderbrowserSTEP.RootFolder = Environment.SpecialFolder.MyComputer;
            folderbrowserSTEP.ShowDialog();
   
        }

        /// <summary>
        /// The two tests cover both states, so after any change the cut-layer list is enabled
        /// exactly when the check box is checked.
        /// </summary>
        private void CB_calque_deplie_CheckedChanged(object sender, EventArgs e)
        {
            if (CB_calque_deplie.Checked.Equals(true)) { LayerCutcomboBox.Enabled = true; }
            if (CB_calque_deplie.Checked.Equals(false)) { LayerCutcomboBox.Enabled = false; }
        }

        /// <summary>
        /// This handler only enables the path box; it is disabled again by the other two radio
        /// buttons' handlers when one of them becomes checked.
        /// </summary>
        private void radioPathFolder_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPathFolder.Checked.Equals(true)) { TextBoxPathFolder.Enabled = true; }

        }

        /// <summary>
        /// The chosen path replaces the text box contents only when the dialog returns OK, so
        /// Cancel leaves the current path unchanged.
        /// </summary>
        private void buttonParcourirClick(object sender, EventArgs e)
        {
            FolderBrowserDialog folderbrowserFolder = new FolderBrowserDialog();
            // Affiche le répertoire du poste par défaut au démarrage
            folderbrowserFolder.RootFolder = Environment.SpecialFolder.MyComputer;
            if (folderbrowserFolder.ShowDialog() == DialogResult.OK)
                TextBoxPathFolder.Text = folderbrowserFolder.SelectedPath;
            folderbrowserFolder.Dispose();
        }

        private void radioPathSpaceClaim_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPathSpaceClaim.Checked.Equals(true)) { TextBoxPathFolder.Enabled = false; }
        }

        private void radioButtonSaveAs_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSaveAs.Checked.Equals(true)) { TextBoxPathFolder.Enabled = false; }
        }

        /// <summary>
        /// components holds the designer's nonvisual items, and the child controls are released by
        /// the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each group box and on the control while children are added and
        /// positioned, then resumed, so layout runs once at the end and not after every property
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonSaveAs = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonPathFolder = new System.Windows.Forms.RadioButton();
            this.buttonParcourir = new System.Windows.Forms.Button();
            this.LayerBox = new System.Windows.Forms.GroupBox();
            this.CB_calque_deplie = new System.Windows.Forms.CheckBox();
            this.LayerCutcomboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LayercomboBox = new System.Windows.Forms.ComboBox();
            this.TextBoxPathFolder = new System.Windows.Forms.TextBox();
            this.CBfolder_add_assembly_name = new System.Windows.Forms.CheckBox();
            this.CBfolder_name_asm = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBoxCutExtremity = new System.Windows.Forms.GroupBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.labelTypeDimensionCutExtremity = new System.Windows.Forms.Label();
            this.textBoxCutBendLength = new System.Windows.Forms.TextBox();
            this.comboBoxCutBendLength = new System.Windows.Forms.ComboBox();
            this.radioButtonPathSpaceClaim = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            this.LayerBox.SuspendLayout();
            this.groupBoxCutExtremity.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButtonSaveAs
            // 
            this.radioButtonSaveAs.AutoSize = true;
            this.radioButtonSaveAs.Checked = true;
            this.radioButtonSaveAs.Location = new System.Drawing.Point(6, 40);
            this.radioButtonSaveAs.Name = "radioButtonSaveAs";
            this.radioButtonSaveAs.Size = new System.Drawing.Size(100, 17);
            this.radioButtonSaveAs.TabIndex = 7;
            this.radioButtonSaveAs.TabStop = true;
            this.radioButtonSaveAs.Text = "Enregistrer sous";
            this.radioButtonSaveAs.UseVisualStyleBackColor = true;
            this.radioButtonSaveAs.CheckedChanged += new System.EventHandler(this.radioButtonSaveAs_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonPathFolder);
            this.groupBox2.Controls.Add(this.TextBoxPathFolder);
            this.groupBox2.Controls.Add(this.radioButtonPathSpaceClaim);
            this.groupBox2.Controls.Add(this.radioButtonSaveAs);
            this.groupBox2.Controls.Add(this.buttonParcourir);
            this.groupBox2.Location = new System.Drawing.Point(3, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 114);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2D";
            // 
            // radioButtonPathFolder
            // 
            this.radioButtonPathFolder.AutoSize = true;
            this.radioButtonPathFolder.Location = new System.Drawing.Point(6, 62);
            this.radioButtonPathFolder.Name = "radioButtonPathFolder";
            this.radioButtonPathFolder.Size = new System.Drawing.Size(103, 17);
            this.radioButtonPathFolder.TabIndex = 4;
            this.radioButtonPathFolder.Text = "Dossier au choix";
            this.radioButtonPathFolder.UseVisualStyleBackColor = true;
            this.radioButtonPathFolder.CheckedChanged += new System.EventHandler(this.radioPathFolder_CheckedChanged);
            // 
            // buttonParcourir
            // 
            this.buttonParcourir.Location = new System.Drawing.Point(329, 88);
            this.buttonParcourir.Name = "buttonParcourir";
            this.buttonParcourir.Size = new System.Drawing.Size(44, 20);
            this.buttonParcourir.TabIndex = 8;
            this.buttonParcourir.Text = "...";
            this.buttonParcourir.UseVisualStyleBackColor = true;
            this.buttonParcourir.Click += new System.EventHandler(this.buttonParcourirClick);
            // 
            // LayerBox
            // 
            this.LayerBox.Controls.Add(this.CB_calque_deplie);
            this.LayerBox.Controls.Add(this.LayerCutcomboBox);
            this.LayerBox.Controls.Add(this.label2);
            this.LayerBox.Controls.Add(this.LayercomboBox);
            this.LayerBox.Location = new System.Drawing.Point(3, 128);
            this.LayerBox.Name = "LayerBox";
            this.LayerBox.Size = new System.Drawing.Size(465, 88);
            this.LayerBox.TabIndex = 7;
            this.LayerBox.TabStop = false;
            this.LayerBox.Text = "Divers";
            // 
            // CB_calque_deplie
            // 
            this.CB_calque_deplie.AutoSize = true;
            this.CB_calque_deplie.Location = new System.Drawing.Point(9, 20);
            this.CB_calque_deplie.Name = "CB_calque_deplie";
            this.CB_calque_deplie.Size = new System.Drawing.Size(140, 17);
            this.CB_calque_deplie.TabIndex = 12;
            this.CB_calque_deplie.Text = "Couleur découpe DXF : ";
            this.CB_calque_deplie.UseVisualStyleBackColor = true;
            this.CB_calque_deplie.CheckedChanged += new System.EventHandler(this.CB_calque_deplie_CheckedChanged);
            // 
            // LayerCutcomboBox
            // 
            this.LayerCutcomboBox.Enabled = false;
            this.LayerCutcomboBox.FormattingEnabled = true;
            this.LayerCutcomboBox.Location = new System.Drawing.Point(168, 17);
            this.LayerCutcomboBox.Name = "LayerCutcomboBox";
            this.LayerCutcomboBox.Size = new System.Drawing.Size(195, 21);
            this.LayerCutcomboBox.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Calque de marquage :";
            // 
            // LayercomboBox
            // 
            this.LayercomboBox.FormattingEnabled = true;
            this.LayercomboBox.Location = new System.Drawing.Point(168, 46);
            this.LayercomboBox.Name = "LayercomboBox";
            this.LayercomboBox.Size = new System.Drawing.Size(196, 21);
            this.LayercomboBox.TabIndex = 0;
            // 
            // TextBoxPathFolder
            // 
            this.TextBoxPathFolder.Enabled = false;
            this.TextBoxPathFolder.Location = new System.Drawing.Point(6, 88);
            this.TextBoxPathFolder.Name = "TextBoxPathFolder";
            this.TextBoxPathFolder.Size = new System.Drawing.Size(317, 20);
            this.TextBoxPathFolder.TabIndex = 0;
            // 
            // CBfolder_add_assembly_name
            // 
            this.CBfolder_add_assembly_name.AutoSize = true;
            this.CBfolder_add_assembly_name.Enabled = false;
            this.CBfolder_add_assembly_name.Location = new System.Drawing.Point(165, 499);
            this.CBfolder_add_assembly_name.Name = "CBfolder_add_assembly_name";
            this.CBfolder_add_assembly_name.Size = new System.Drawing.Size(233, 17);
            this.CBfolder_add_assembly_name.TabIndex = 11;
            this.CBfolder_add_assembly_name.Text = "Ajoute le nom du fichier dans le dossier DXF";
            this.CBfolder_add_assembly_name.UseVisualStyleBackColor = true;
            this.CBfolder_add_assembly_name.Visible = false;
            // 
            // CBfolder_name_asm
            // 
            this.CBfolder_name_asm.AutoSize = true;
            this.CBfolder_name_asm.Location = new System.Drawing.Point(9, 517);
            this.CBfolder_name_asm.Name = "CBfolder_name_asm";
            this.CBfolder_name_asm.Size = new System.Drawing.Size(255, 17);
            this.CBfolder_name_asm.TabIndex = 10;
            this.CBfolder_name_asm.Text = "Créer un sous dossier avec nom de l\'assemblage";
            this.CBfolder_name_asm.UseVisualStyleBackColor = true;
            this.CBfolder_name_asm.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(9, 498);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(151, 17);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "Créer un sous dossier DXF";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // groupBoxCutExtremity
            // 
            this.groupBoxCutExtremity.Controls.Add(this.labelValue);
            this.groupBoxCutExtremity.Controls.Add(this.labelTypeDimensionCutExtremity);
            this.groupBoxCutExtremity.Controls.Add(this.textBoxCutBendLength);
            this.groupBoxCutExtremity.Controls.Add(this.comboBoxCutBendLength);
            this.groupBoxCutExtremity.Location = new System.Drawing.Point(3, 221);
            this.groupBoxCutExtremity.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxCutExtremity.Name = "groupBoxCutExtremity";
            this.groupBoxCutExtremity.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxCutExtremity.Size = new System.Drawing.Size(465, 87);
            this.groupBoxCutExtremity.TabIndex = 9;
            this.groupBoxCutExtremity.TabStop = false;
            this.groupBoxCutExtremity.Text = "groupBox3";
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(10, 53);
            this.labelValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(37, 13);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = "Valeur";
            // 
            // labelTypeDimensionCutExtremity
            // 
            this.labelTypeDimensionCutExtremity.AutoSize = true;
            this.labelTypeDimensionCutExtremity.Location = new System.Drawing.Point(10, 27);
            this.labelTypeDimensionCutExtremity.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTypeDimensionCutExtremity.Name = "labelTypeDimensionCutExtremity";
            this.labelTypeDimensionCutExtremity.Size = new System.Drawing.Size(70, 13);
            this.labelTypeDimensionCutExtremity.TabIndex = 3;
            this.labelTypeDimensionCutExtremity.Text = "Longueur cut";
            // 
            // textBoxCutBendLength
            // 
            this.textBoxCutBendLength.Location = new System.Drawing.Point(102, 49);
            this.textBoxCutBendLength.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxCutBendLength.Name = "textBoxCutBendLength";
            this.textBoxCutBendLength.Size = new System.Drawing.Size(74, 20);
            this.textBoxCutBendLength.TabIndex = 2;
            // 
            // comboBoxCutBendLength
            // 
            this.comboBoxCutBendLength.FormattingEnabled = true;
            this.comboBoxCutBendLength.Location = new System.Drawing.Point(102, 25);
            this.comboBoxCutBendLength.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCutBendLength.Name = "comboBoxCutBendLength";
            this.comboBoxCutBendLength.Size = new System.Drawing.Size(101, 21);
            this.comboBoxCutBendLength.TabIndex = 1;
            // 
            // radioButtonPathSpaceClaim
            // 
            this.radioButtonPathSpaceClaim.AutoSize = true;
            this.radioButtonPathSpaceClaim.Checked = true;
            this.radioButtonPathSpaceClaim.Location = new System.Drawing.Point(6, 19);
            this.radioButtonPathSpaceClaim.Name = "radioButtonPathSpaceClaim";
            this.radioButtonPathSpaceClaim.Size = new System.Drawing.Size(106, 17);
            this.radioButtonPathSpaceClaim.TabIndex = 3;
            this.radioButtonPathSpaceClaim.TabStop = true;
            this.radioButtonPathSpaceClaim.Text = "Chemin du fichier";
            this.radioButtonPathSpaceClaim.UseVisualStyleBackColor = true;
            this.radioButtonPathSpaceClaim.CheckedChanged += new System.EventHandler(this.radioPathSpaceClaim_CheckedChanged);
            // 
            // ExportOptionsPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CBfolder_add_assembly_name);
            this.Controls.Add(this.groupBoxCutExtremity);
            this.Controls.Add(this.CBfolder_name_asm);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.LayerBox);
            this.Controls.Add(this.groupBox2);
            this.Name = "ExportOptionsPageControl";
            this.Size = new System.Drawing.Size(614, 573);
            this.Load += new System.EventHandler(this.ExportOptionsPageControl_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.LayerBox.ResumeLayout(false);
            this.LayerBox.PerformLayout();
            this.groupBoxCutExtremity.ResumeLayout(false);
            this.groupBoxCutExtremity.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
