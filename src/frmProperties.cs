/*
 * Shows the settings stored in configuration.xml next to the executable, lets the user edit them,
 * and on Ok writes them back and pushes them onto the main window. The XML document is parsed once
 * when the form loads and kept in configDoc. SaveConfiguration edits the nodes of that same
 * document, so it depends on LoadConfiguration having run first. Both methods reach each setting
 * through Setting, by a path under the IxroLinConfig root. Any failure while reading or writing
 * shows one generic message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace IxroLin
{
    public class frmProperties : System.Windows.Forms.Form
    {
        //Propriétés : les réglages de configuration.xml, appliqués à la fenêtre principale sur Ok

        private frmMain main;
        /// <summary>
        /// Parsed document shared by LoadConfiguration and SaveConfiguration; saving changes node
        /// values in place, so only the settings edited here change in the file.
        /// </summary>
        private XmlDocument configDoc;

        private System.Windows.Forms.GroupBox grpDisplay;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Panel pnlBackColor;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.Label lblTransparency;
        private System.Windows.Forms.NumericUpDown numTransparency;
        private System.Windows.Forms.Label lblSlideshow;
        private System.Windows.Forms.NumericUpDown numSlideshow;
        private System.Windows.Forms.Label lblPictureStyle;
        private System.Windows.Forms.ComboBox cmbPictureStyle;
        private System.Windows.Forms.CheckBox chkInvertX;
        private System.Windows.Forms.CheckBox chkInvertY;
        private System.Windows.Forms.GroupBox grpGeneral;
        private System.Windows.Forms.CheckBox chkVersionCheck;
        private System.Windows.Forms.CheckBox chkClearHistory;
        private System.Windows.Forms.Label lblLoadDir;
        private System.Windows.Forms.TextBox txtLoadDir;
        private System.Windows.Forms.Button btnLoadDir;
        private System.Windows.Forms.Label lblSaveDir;
        private System.Windows.Forms.TextBox txtSaveDir;
        private System.Windows.Forms.Button btnSaveDir;
        private System.Windows.Forms.CheckBox chkRecycleBin;
        private System.Windows.Forms.CheckBox chkPromptBeforeDel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.grpDisplay = new System.Windows.Forms.GroupBox();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.pnlBackColor = new System.Windows.Forms.Panel();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.lblTransparency = new System.Windows.Forms.Label();
            this.numTransparency = new System.Windows.Forms.NumericUpDown();
            this.lblSlideshow = new System.Windows.Forms.Label();
            this.numSlideshow = new System.Windows.Forms.NumericUpDown();
            this.lblPictureStyle = new System.Windows.Forms.Label();
            this.cmbPictureStyle = new System.Windows.Forms.ComboBox();
            this.chkInvertX = new System.Windows.Forms.CheckBox();
            this.chkInvertY = new System.Windows.Forms.CheckBox();
            this.grpGeneral = new System.Windows.Forms.GroupBox();
            this.chkVersionCheck = new System.Windows.Forms.CheckBox();
            this.chkClearHistory = new System.Windows.Forms.CheckBox();
            this.lblLoadDir = new System.Windows.Forms.Label();
            this.txtLoadDir = new System.Windows.Forms.TextBox();
            this.btnLoadDir = new System.Windows.Forms.Button();
            this.lblSaveDir = new System.Windows.Forms.Label();
            this.txtSaveDir = new System.Windows.Forms.TextBox();
            this.btnSaveDir = new System.Windows.Forms.Button();
            this.chkRecycleBin = new System.Windows.Forms.CheckBox();
            this.chkPromptBeforeDel = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.grpDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSlideshow)).BeginInit();
            this.grpGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDisplay
            // 
            this.grpDisplay.Controls.Add(this.lblBackColor);
            this.grpDisplay.Controls.Add(this.pnlBackColor);
            this.grpDisplay.Controls.Add(this.btnBackColor);
            this.grpDisplay.Controls.Add(this.lblTransparency);
            this.grpDisplay.Controls.Add(this.numTransparency);
            this.grpDisplay.Controls.Add(this.lblSlideshow);
            this.grpDisplay.Controls.Add(this.numSlideshow);
            this.grpDisplay.Controls.Add(this.lblPictureStyle);
            this.grpDisplay.Controls.Add(this.cmbPictureStyle);
            this.grpDisplay.Controls.Add(this.chkInvertX);
            this.grpDisplay.Controls.Add(this.chkInvertY);
            this.grpDisplay.Location = new System.Drawing.Point(12, 12);
            this.grpDisplay.Name = "grpDisplay";
            this.grpDisplay.Size = new System.Drawing.Size(336, 184);
            this.grpDisplay.TabIndex = 0;
            this.grpDisplay.TabStop = false;
            this.grpDisplay.Text = "Display";
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(9, 24);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new System.Drawing.Size(62, 13);
            this.lblBackColor.TabIndex = 0;
            this.lblBackColor.Text = "Back colour";
            // 
            // pnlBackColor
            // 
            this.pnlBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackColor.Location = new System.Drawing.Point(130, 20);
            this.pnlBackColor.Name = "pnlBackColor";
            this.pnlBackColor.Size = new System.Drawing.Size(40, 20);
            this.pnlBackColor.TabIndex = 1;
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(176, 18);
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Size = new System.Drawing.Size(30, 23);
            this.btnBackColor.TabIndex = 2;
            this.btnBackColor.Text = "...";
            this.btnBackColor.UseVisualStyleBackColor = true;
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // lblTransparency
            // 
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Location = new System.Drawing.Point(9, 50);
            this.lblTransparency.Name = "lblTransparency";
            this.lblTransparency.Size = new System.Drawing.Size(89, 13);
            this.lblTransparency.TabIndex = 3;
            this.lblTransparency.Text = "Transparency (%)";
            // 
            // numTransparency
            // 
            this.numTransparency.Location = new System.Drawing.Point(130, 48);
            this.numTransparency.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.numTransparency.Name = "numTransparency";
            this.numTransparency.Size = new System.Drawing.Size(60, 20);
            this.numTransparency.TabIndex = 4;
            // 
            // lblSlideshow
            // 
            this.lblSlideshow.AutoSize = true;
            this.lblSlideshow.Location = new System.Drawing.Point(9, 76);
            this.lblSlideshow.Name = "lblSlideshow";
            this.lblSlideshow.Size = new System.Drawing.Size(115, 13);
            this.lblSlideshow.TabIndex = 5;
            this.lblSlideshow.Text = "Slideshow interval (ms)";
            // 
            // numSlideshow
            // 
            this.numSlideshow.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSlideshow.Location = new System.Drawing.Point(130, 74);
            this.numSlideshow.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numSlideshow.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numSlideshow.Name = "numSlideshow";
            this.numSlideshow.Size = new System.Drawing.Size(80, 20);
            this.numSlideshow.TabIndex = 6;
            this.numSlideshow.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // lblPictureStyle
            // 
            this.lblPictureStyle.AutoSize = true;
            this.lblPictureStyle.Location = new System.Drawing.Point(9, 103);
            this.lblPictureStyle.Name = "lblPictureStyle";
            this.lblPictureStyle.Size = new System.Drawing.Size(66, 13);
            this.lblPictureStyle.TabIndex = 7;
            this.lblPictureStyle.Text = "Picture style";
            // 
            // cmbPictureStyle
            // 
            this.cmbPictureStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPictureStyle.Items.AddRange(new object[] {
            "Normal Size",
            "Smart Fit to Window",
            "Fit To Window",
            "Always stretch"});
            this.cmbPictureStyle.Location = new System.Drawing.Point(130, 100);
            this.cmbPictureStyle.Name = "cmbPictureStyle";
            this.cmbPictureStyle.Size = new System.Drawing.Size(150, 21);
            this.cmbPictureStyle.TabIndex = 8;
            // 
            // chkInvertX
            // 
            this.chkInvertX.AutoSize = true;
            this.chkInvertX.Location = new System.Drawing.Point(12, 130);
            this.chkInvertX.Name = "chkInvertX";
            this.chkInvertX.Size = new System.Drawing.Size(160, 17);
            this.chkInvertX.TabIndex = 9;
            this.chkInvertX.Text = "Invert X axis when dragging";
            this.chkInvertX.UseVisualStyleBackColor = true;
            // 
            // chkInvertY
            // 
            this.chkInvertY.AutoSize = true;
            this.chkInvertY.Location = new System.Drawing.Point(12, 154);
            this.chkInvertY.Name = "chkInvertY";
            this.chkInvertY.Size = new System.Drawing.Size(160, 17);
            this.chkInvertY.TabIndex = 10;
            this.chkInvertY.Text = "Invert Y axis when dragging";
            this.chkInvertY.UseVisualStyleBackColor = true;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.chkVersionCheck);
            this.grpGeneral.Controls.Add(this.chkClearHistory);
            this.grpGeneral.Controls.Add(this.lblLoadDir);
            this.grpGeneral.Controls.Add(this.txtLoadDir);
            this.grpGeneral.Controls.Add(this.btnLoadDir);
            this.grpGeneral.Controls.Add(this.lblSaveDir);
            this.grpGeneral.Controls.Add(this.txtSaveDir);
            this.grpGeneral.Controls.Add(this.btnSaveDir);
            this.grpGeneral.Controls.Add(this.chkRecycleBin);
            this.grpGeneral.Controls.Add(this.chkPromptBeforeDel);
            this.grpGeneral.Location = new System.Drawing.Point(12, 202);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(336, 176);
            this.grpGeneral.TabIndex = 1;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Text = "General";
            // 
            // chkVersionCheck
            // 
            this.chkVersionCheck.AutoSize = true;
            this.chkVersionCheck.Location = new System.Drawing.Point(12, 20);
            this.chkVersionCheck.Name = "chkVersionCheck";
            this.chkVersionCheck.Size = new System.Drawing.Size(190, 17);
            this.chkVersionCheck.TabIndex = 0;
            this.chkVersionCheck.Text = "Check for a new version at start";
            this.chkVersionCheck.UseVisualStyleBackColor = true;
            // 
            // chkClearHistory
            // 
            this.chkClearHistory.AutoSize = true;
            this.chkClearHistory.Location = new System.Drawing.Point(12, 44);
            this.chkClearHistory.Name = "chkClearHistory";
            this.chkClearHistory.Size = new System.Drawing.Size(140, 17);
            this.chkClearHistory.TabIndex = 1;
            this.chkClearHistory.Text = "Clear history upon exit";
            this.chkClearHistory.UseVisualStyleBackColor = true;
            // 
            // lblLoadDir
            // 
            this.lblLoadDir.AutoSize = true;
            this.lblLoadDir.Location = new System.Drawing.Point(9, 72);
            this.lblLoadDir.Name = "lblLoadDir";
            this.lblLoadDir.Size = new System.Drawing.Size(100, 13);
            this.lblLoadDir.TabIndex = 2;
            this.lblLoadDir.Text = "Default open folder";
            // 
            // txtLoadDir
            // 
            this.txtLoadDir.Location = new System.Drawing.Point(130, 69);
            this.txtLoadDir.Name = "txtLoadDir";
            this.txtLoadDir.Size = new System.Drawing.Size(160, 20);
            this.txtLoadDir.TabIndex = 3;
            // 
            // btnLoadDir
            // 
            this.btnLoadDir.Location = new System.Drawing.Point(296, 67);
            this.btnLoadDir.Name = "btnLoadDir";
            this.btnLoadDir.Size = new System.Drawing.Size(30, 23);
            this.btnLoadDir.TabIndex = 4;
            this.btnLoadDir.Text = "...";
            this.btnLoadDir.UseVisualStyleBackColor = true;
            this.btnLoadDir.Click += new System.EventHandler(this.btnLoadDir_Click);
            // 
            // lblSaveDir
            // 
            this.lblSaveDir.AutoSize = true;
            this.lblSaveDir.Location = new System.Drawing.Point(9, 98);
            this.lblSaveDir.Name = "lblSaveDir";
            this.lblSaveDir.Size = new System.Drawing.Size(100, 13);
            this.lblSaveDir.TabIndex = 5;
            this.lblSaveDir.Text = "Default save folder";
            // 
            // txtSaveDir
            // 
            this.txtSaveDir.Location = new System.Drawing.Point(130, 95);
            this.txtSaveDir.Name = "txtSaveDir";
            this.txtSaveDir.Size = new System.Drawing.Size(160, 20);
            this.txtSaveDir.TabIndex = 6;
            // 
            // btnSaveDir
            // 
            this.btnSaveDir.Location = new System.Drawing.Point(296, 93);
            this.btnSaveDir.Name = "btnSaveDir";
            this.btnSaveDir.Size = new System.Drawing.Size(30, 23);
            this.btnSaveDir.TabIndex = 7;
            this.btnSaveDir.Text = "...";
            this.btnSaveDir.UseVisualStyleBackColor = true;
            this.btnSaveDir.Click += new System.EventHandler(this.btnSaveDir_Click);
            // 
            // chkRecycleBin
            // 
            this.chkRecycleBin.AutoSize = true;
            this.chkRecycleBin.Location = new System.Drawing.Point(12, 124);
            this.chkRecycleBin.Name = "chkRecycleBin";
            this.chkRecycleBin.Size = new System.Drawing.Size(130, 17);
            this.chkRecycleBin.TabIndex = 8;
            this.chkRecycleBin.Text = "Delete to recycle bin";
            this.chkRecycleBin.UseVisualStyleBackColor = true;
            // 
            // chkPromptBeforeDel
            // 
            this.chkPromptBeforeDel.AutoSize = true;
            this.chkPromptBeforeDel.Location = new System.Drawing.Point(12, 148);
            this.chkPromptBeforeDel.Name = "chkPromptBeforeDel";
            this.chkPromptBeforeDel.Size = new System.Drawing.Size(140, 17);
            this.chkPromptBeforeDel.TabIndex = 9;
            this.chkPromptBeforeDel.Text = "Prompt before deleting";
            this.chkPromptBeforeDel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(120, 388);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(111, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmProperties
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 430);
            this.Controls.Add(this.grpDisplay);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Properties";
            this.Load += new System.EventHandler(this.frmProperties_Load);
            this.grpDisplay.ResumeLayout(false);
            this.grpDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSlideshow)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        public frmProperties(frmMain frm)
        {
            this.InitializeComponent();
            // Kept so btnOk_Click can apply the new settings to this main window's controls and
            // timer.
            main = frm;
        }

        private void frmProperties_Load(object sender, System.EventArgs e)
        {
            // Fills every control from the file before the dialog is first shown.
            LoadConfiguration();
        }

        private void btnBackColor_Click(object sender, System.EventArgs e)
        {
            // Opens the picker on the current colour; a cancelled picker leaves the swatch
            // unchanged.
            colorDialog1.Color = pnlBackColor.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                pnlBackColor.BackColor = colorDialog1.Color;
        }

        private void btnLoadDir_Click(object sender, System.EventArgs e)
        {
            ChooseFolder(txtLoadDir);
        }

        private void btnSaveDir_Click(object sender, System.EventArgs e)
        {
            ChooseFolder(txtSaveDir);
        }

        private void ChooseFolder(TextBox txtFolder)
        {
            // Used by both folder buttons: the dialog starts at the folder typed in the box, and
            // the box only changes when the user confirms.
            folderBrowserDialog1.SelectedPath = txtFolder.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Saving comes first, but a failed save only shows its message; the lines below still
            // apply the settings to the main window.
            SaveConfiguration();

            //Appliqués tout de suite à la fenêtre principale
            main.panel1.BackColor = pnlBackColor.BackColor;
            // Transparency is a percentage from 0 to 90, so opacity ranges from 1.0 down to 0.1;
            // for example 25 gives (100 - 25) / 100 = 0.75.
            main.Opacity = (100 - (int)numTransparency.Value) / 100f;
            // The value is used directly as milliseconds, between 100 and 3600000.
            main.timer1.Interval = (int)numSlideshow.Value;
            // The selected index is compared against the main form's picture-style constants, and
            // the matching menu handler runs with null arguments. An index that matches no
            // constant, such as -1 when nothing is selected, leaves the picture style as it was.
            switch (cmbPictureStyle.SelectedIndex)
            {
                case frmMain.PICSTYLE_NORMAL: main.normalSizeToolStripMenuItem_Click(null, null);
                    break;
                case frmMain.PICSTYLE_SMARTFIT: main.stretchToWindowToolStripMenuItem_Click(null, null);
                    break;
                case frmMain.PICSTYLE_FIT: main.fitToWindowToolStripMenuItem_Click(null, null);
                    break;
                case frmMain.PICSTYLE_STRECH: main.alwaysStretchToolStripMenuItem_Click(null, null);
                    break;
            }
            // These are static members of frmMain, so they are set on the class rather than
            // through main. The version-check option is only stored in the file and is not applied
            // here.
            frmMain.InvertXAxis = chkInvertX.Checked;
            frmMain.InvertYAxis = chkInvertY.Checked;
            frmMain.ClearHistoryUponExit = chkClearHistory.Checked;
            frmMain.DeleteToRecycleBin = chkRecycleBin.Checked;
            frmMain.PromptBeforeDel = chkPromptBeforeDel.Checked;
            // The folder text is passed on as typed, with no existence check.
            main.openFileDialog1.InitialDirectory = txtLoadDir.Text;
            main.saveFileDialog1.InitialDirectory = txtSaveDir.Text;
            Close();
        }

        private XmlNode Setting(string path)
        {
            // For example, "Display/Slideshow" selects the first node at
            // IxroLinConfig/Display/Slideshow. If no node matches, the result is null.
            return configDoc.SelectSingleNode("IxroLinConfig/" + path);
        }

        private void LoadConfiguration()
        {
            configDoc = new XmlDocument();
            // With no resolver, loading fetches no external DTD or entity.
            configDoc.XmlResolver = null;
            try
            {
                configDoc.Load(Application.StartupPath + "\\configuration.xml");
                XmlNode nd = Setting("Display/WindowBackColor");
                // Only R, G and B are stored, so the loaded colour is always opaque. A missing
                // attribute or a component outside 0 to 255 throws.
                pnlBackColor.BackColor = Color.FromArgb(int.Parse(nd.Attributes["R"].Value),
                    int.Parse(nd.Attributes["G"].Value), int.Parse(nd.Attributes["B"].Value));
                // NumericUpDown and SelectedIndex throw on out-of-range values: transparency must
                // be 0 to 90, the slideshow 100 to 3600000, and the picture style 0 to 3.
                numTransparency.Value = int.Parse(Setting("Display/WindowTransparency").InnerText);
                numSlideshow.Value = int.Parse(Setting("Display/Slideshow").InnerText);
                cmbPictureStyle.SelectedIndex = int.Parse(Setting("Display/PictureStyle").InnerText);
                // SaveConfiguration writes these flags back as "1" or "0".
                chkInvertX.Checked = Progf.boolParse(Setting("Display/InvertX").InnerText);
                chkInvertY.Checked = Progf.boolParse(Setting("Display/InvertY").InnerText);
                chkVersionCheck.Checked = Progf.boolParse(Setting("General/VersionCheck").InnerText);
                chkClearHistory.Checked = Progf.boolParse(Setting("General/ClearHistoryUponExit").InnerText);
                txtLoadDir.Text = Setting("General/DefaultLoadDirectory").InnerText;
                txtSaveDir.Text = Setting("General/DefaultSaveDirectory").InnerText;
                chkRecycleBin.Checked = Progf.boolParse(Setting("General/DeleteToRecycleBin").InnerText);
                chkPromptBeforeDel.Checked = Progf.boolParse(Setting("General/PromptBeforeDeleting").InnerText);
            }
            catch
            {
                // A missing node makes Setting return null, which throws on InnerText. Controls
                // set before the failure keep the loaded values, and the others keep their
                // designer defaults, such as a 1000 ms slideshow.
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }

        private void SaveConfiguration()
        {
            try
            {
                // Only existing nodes are updated. If one is missing it throws here, before
                // configDoc.Save, so the file is left untouched.
                XmlNode nd = Setting("Display/WindowBackColor");
                nd.Attributes["R"].Value = pnlBackColor.BackColor.R.ToString();
                nd.Attributes["G"].Value = pnlBackColor.BackColor.G.ToString();
                nd.Attributes["B"].Value = pnlBackColor.BackColor.B.ToString();
                Setting("Display/WindowTransparency").InnerText = numTransparency.Value.ToString();
                Setting("Display/Slideshow").InnerText = numSlideshow.Value.ToString();
                Setting("Display/PictureStyle").InnerText = cmbPictureStyle.SelectedIndex.ToString();
                // Booleans are stored as "1" or "0".
                Setting("Display/InvertX").InnerText = chkInvertX.Checked ? "1" : "0";
                Setting("Display/InvertY").InnerText = chkInvertY.Checked ? "1" : "0";
                Setting("General/VersionCheck").InnerText = chkVersionCheck.Checked ? "1" : "0";
                Setting("General/ClearHistoryUponExit").InnerText = chkClearHistory.Checked ? "1" : "0";
                Setting("General/DefaultLoadDirectory").InnerText = txtLoadDir.Text;
                Setting("General/DefaultSaveDirectory").InnerText = txtSaveDir.Text;
                Setting("General/DeleteToRecycleBin").InnerText = chkRecycleBin.Checked ? "1" : "0";
                Setting("General/PromptBeforeDeleting").InnerText = chkPromptBeforeDel.Checked ? "1" : "0";
                // Le fichier est réécrit en place : les autres noeuds restent tels que chargés.
                configDoc.Save(Application.StartupPath + "\\configuration.xml");
            }
            catch
            {
                // Also reached when the earlier load failed, because configDoc then holds no
                // IxroLinConfig nodes.
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }
    }
}
