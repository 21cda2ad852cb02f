/*
 * A modal options dialog for batch conversion that edits JPEG compression or the GIF saving method
 * and keeps them in configuration.xml beside the executable. The constructor takes the chosen
 * extension, and Load shows the matching group box, then LoadConfiguration reads that format's
 * node into the controls and the public static fields. Ok copies the controls into the static
 * fields and then calls SaveConfiguration, which rewrites only the node for the visible group.
 * Cancel closes without touching the fields or the file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace IxroLin
{
    public class frmBatchConversionOptions : System.Windows.Forms.Form
    {
        //Formito para las opciones de los archivos inpliados en la conversion
        //Por ahora solo para
        //Jpeg
        //Gif

        public static int JPEGCompression = 50;
        /// <summary>
        /// 0 stands for the octree radio button and 1 for any other choice.
        /// </summary>
        public static int GIFsavingmethod = 0;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpJPEG;
        private System.Windows.Forms.TrackBar trackBarJPGc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numUpDownJPGc;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grpGif;
        private RadioButton rdBtnStandardOrderedDither;
        private RadioButton rdBtnOptimizeOctree;

        /// <summary>
        /// Compared case-sensitively with ".jpg", ".jfif" and ".gif", so ".JPG" falls to the
        /// default branch and the form closes.
        /// </summary>
        public string fileformat; //recibe el formato de archivo seleccionado (lo hace visible y se basa en el cuadro visible

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchConversionOptions));
            this.grpJPEG = new System.Windows.Forms.GroupBox();
            this.numUpDownJPGc = new System.Windows.Forms.NumericUpDown();
            this.trackBarJPGc = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.grpGif = new System.Windows.Forms.GroupBox();
            this.rdBtnStandardOrderedDither = new System.Windows.Forms.RadioButton();
            this.rdBtnOptimizeOctree = new System.Windows.Forms.RadioButton();
            this.grpJPEG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownJPGc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGc)).BeginInit();
            this.grpGif.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpJPEG
            // 
            this.grpJPEG.Controls.Add(this.numUpDownJPGc);
            this.grpJPEG.Controls.Add(this.trackBarJPGc);
            this.grpJPEG.Controls.Add(this.label1);
            this.grpJPEG.Location = new System.Drawing.Point(12, 12);
            this.grpJPEG.Name = "grpJPEG";
            this.grpJPEG.Size = new System.Drawing.Size(314, 89);
            this.grpJPEG.TabIndex = 0;
            this.grpJPEG.TabStop = false;
            this.grpJPEG.Text = "Image/jpeg Codec";
            this.grpJPEG.Visible = false;
            // 
            // numUpDownJPGc
            // 
            this.numUpDownJPGc.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDownJPGc.Location = new System.Drawing.Point(161, 45);
            this.numUpDownJPGc.Name = "numUpDownJPGc";
            this.numUpDownJPGc.Size = new System.Drawing.Size(46, 20);
            this.numUpDownJPGc.TabIndex = 2;
            this.numUpDownJPGc.ValueChanged += new System.EventHandler(this.numUpDownJPGc_ValueChanged);
            // 
            // trackBarJPGc
            // 
            this.trackBarJPGc.AutoSize = false;
            this.trackBarJPGc.LargeChange = 10;
            this.trackBarJPGc.Location = new System.Drawing.Point(7, 45);
            this.trackBarJPGc.Maximum = 100;
            this.trackBarJPGc.Name = "trackBarJPGc";
            this.trackBarJPGc.Size = new System.Drawing.Size(148, 20);
            this.trackBarJPGc.TabIndex = 1;
            this.trackBarJPGc.TickFrequency = 10;
            this.trackBarJPGc.Scroll += new System.EventHandler(this.trackBarJPGc_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Compression (%)";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(98, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(215, 107);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(111, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpGif
            // 
            this.grpGif.Controls.Add(this.rdBtnStandardOrderedDither);
            this.grpGif.Controls.Add(this.rdBtnOptimizeOctree);
            this.grpGif.Location = new System.Drawing.Point(6, 7);
            this.grpGif.Name = "grpGif";
            this.grpGif.Size = new System.Drawing.Size(314, 88);
            this.grpGif.TabIndex = 4;
            this.grpGif.TabStop = false;
            this.grpGif.Text = "Image/Gif";
            this.grpGif.Visible = false;
            // 
            // rdBtnStandardOrderedDither
            // 
            this.rdBtnStandardOrderedDither.AutoSize = true;
            this.rdBtnStandardOrderedDither.Location = new System.Drawing.Point(16, 49);
            this.rdBtnStandardOrderedDither.Name = "rdBtnStandardOrderedDither";
            this.rdBtnStandardOrderedDither.Size = new System.Drawing.Size(142, 17);
            this.rdBtnStandardOrderedDither.TabIndex = 1;
            this.rdBtnStandardOrderedDither.Text = "Standard/Ordered Dither";
            this.rdBtnStandardOrderedDither.UseVisualStyleBackColor = true;
            // 
            // rdBtnOptimizeOctree
            // 
            this.rdBtnOptimizeOctree.AutoSize = true;
            this.rdBtnOptimizeOctree.Location = new System.Drawing.Point(16, 26);
            this.rdBtnOptimizeOctree.Name = "rdBtnOptimizeOctree";
            this.rdBtnOptimizeOctree.Size = new System.Drawing.Size(169, 17);
            this.rdBtnOptimizeOctree.TabIndex = 0;
            this.rdBtnOptimizeOctree.Text = "Optimize Octree/Nearest Color";
            this.rdBtnOptimizeOctree.UseVisualStyleBackColor = true;
            // 
            // frmBatchConversionOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 146);
            this.Controls.Add(this.grpGif);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpJPEG);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchConversionOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmBatchConversionOptions_Load);
            this.grpJPEG.ResumeLayout(false);
            this.grpJPEG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownJPGc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGc)).EndInit();
            this.grpGif.ResumeLayout(false);
            this.grpGif.PerformLayout();
            this.ResumeLayout(false);

        }

        public frmBatchConversionOptions(string filef)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // Load reads this field, and Load runs only when the form is shown, so the field is
            // set before that.
            fileformat = filef;
        }

        private void frmBatchConversionOptions_Load(object sender, System.EventArgs e)
        {
            //carga la ventana correspondiente segun el formato seleccionado
            switch (fileformat)
            {
                case ".jpg":
                    grpJPEG.Visible = true;
                    break;
                case ".jfif":
                    grpJPEG.Visible = true;
                    break;
                case ".gif":
                    // The designer placed this group at (6, 7), so it is moved to the spot grpJPEG
                    // uses; only one of the two groups is ever shown.
                    grpGif.Location = new System.Drawing.Point(12, 12);
                    grpGif.Visible = true;
                    break;
                default:
                    // LoadConfiguration still runs after this, but neither of its format branches
                    // matches, so it reads nothing.
                    Close();
                    break;
            }
            LoadConfiguration();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            if (numUpDownJPGc.Value > 100)
                numUpDownJPGc.Value = 100;
            // The static fields change before the file is written, so a failed save still leaves
            // the new values in memory.
            JPEGCompression = (int)numUpDownJPGc.Value;
            if (rdBtnOptimizeOctree.Checked == true)
                GIFsavingmethod = 0;
            else
                GIFsavingmethod = 1;
            SaveConfiguration();
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void numUpDownJPGc_ValueChanged(object sender, System.EventArgs e)
        {
            // Setting TrackBar.Value in code does not raise Scroll, so the two handlers do not
            // call each other in a loop.
            trackBarJPGc.Value = (int)numUpDownJPGc.Value;
        }

        private void trackBarJPGc_Scroll(object sender, System.EventArgs e)
        {
            numUpDownJPGc.Value = trackBarJPGc.Value;
        }

        private void LoadConfiguration()
        {
            XmlDocument configDoc;
            XmlNode nd = null;
            configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            try
            {
                configDoc.Load(Application.StartupPath + "\\configuration.xml");
                // Only the section for the group that Load shows is read, so a GIF run never parses
                // the JPEG node, and the other way round. The format decides it: during Load the
                // form is not visible yet, so neither group reads visible.
                if (fileformat == ".jpg" || fileformat == ".jfif")
                {
                    nd = configDoc.SelectSingleNode("IxroLinConfig/Saving/JPGCompression");
                    // A missing node makes nd null and throws; text such as "150" parses, but the
                    // spinner's default maximum of 100 then throws, leaving JPEGCompression at
                    // 150.
                    JPEGCompression = int.Parse(nd.InnerText);
                    numUpDownJPGc.Value = JPEGCompression;
                    trackBarJPGc.Value = JPEGCompression;
                }
                if (fileformat == ".gif")
                {
                    nd = configDoc.SelectSingleNode("IxroLinConfig/Saving/GIFType");
                    GIFsavingmethod = int.Parse(nd.InnerText);
                    // Any nonzero value, such as 2, selects the dither button, and a later Ok
                    // writes it back as "1".
                    if (GIFsavingmethod == 0)
                    {
                        rdBtnOptimizeOctree.Checked = true;
                        rdBtnStandardOrderedDither.Checked = false;
                    }
                    else
                    {
                        rdBtnOptimizeOctree.Checked = false;
                        rdBtnStandardOrderedDither.Checked = true;
                    }
                }
                nd = null;
                configDoc = null;
            }
            catch
            {
                // One message covers every failure here: a missing file, a missing node, a
                // non-numeric value or a value out of range.
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }

        private void SaveConfiguration()
        {
            XmlDocument configDoc;
            XmlNode nd = null;
            configDoc = new XmlDocument();
            configDoc.XmlResolver = null;
            try
            {
                configDoc.Load(Application.StartupPath + "\\configuration.xml");
                // Visibility is reliable at this point because the form is on screen when Ok is
                // clicked.
                if (grpJPEG.Visible == true)
                {
                    nd = configDoc.SelectSingleNode("IxroLinConfig/Saving/JPGCompression");
                    // The track bar value is written; it equals the spinner because ValueChanged
                    // keeps the two in step.
                    nd.InnerText = trackBarJPGc.Value.ToString();
                }
                if (grpGif.Visible == true)
                {
                    nd = configDoc.SelectSingleNode("IxroLinConfig/Saving/GIFType");
                    if (rdBtnOptimizeOctree.Checked == true)
                        nd.InnerText = "0";
                    else
                        nd.InnerText = "1";
                }
                // Saving rewrites the whole file at the same path it was loaded from.
                configDoc.Save(Application.StartupPath + "\\configuration.xml");
                nd = null;
                configDoc = null;
            }
            catch
            {
                MessageBox.Show("Your configuration.xml file seems corrupted\nif you manually modified it, you may have entered wrong datas.");
            }
        }
    }
}
