/*
 * Converts a list of picture files into one chosen format inside an output folder. The user fills
 * the list and the folder with dialogs and may open frmBatchConversionOptions, whose static
 * settings SavePicture reads later. Convert then loads each file, saves it through SavePicture,
 * and counts successes and failures for a final message. The work runs on the UI thread and pumps
 * messages after each file so the progress bar repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxroLin
{
    public class frmBatchConversion : System.Windows.Forms.Form
    {
        //Conversion par lot : plusieurs images vers un seul format, dans un dossier de sortie

        private System.Windows.Forms.ListBox lstFiles;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Button btnOptions;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.btnOptions = new System.Windows.Forms.Button();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lstFiles
            // 
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 12);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(314, 160);
            this.lstFiles.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(332, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 30);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(332, 48);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 30);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(12, 187);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(71, 13);
            this.lblFormat.TabIndex = 3;
            this.lblFormat.Text = "Output format";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Items.AddRange(new object[] {
            ".bmp",
            ".dib",
            ".emf",
            ".exif",
            ".gif",
            ".jfif",
            ".jpg",
            ".png",
            ".tif",
            ".wmf"});
            this.cmbFormat.Location = new System.Drawing.Point(100, 184);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(100, 21);
            this.cmbFormat.TabIndex = 4;
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(206, 180);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(80, 28);
            this.btnOptions.TabIndex = 5;
            this.btnOptions.Text = "Options...";
            this.btnOptions.UseVisualStyleBackColor = true;
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 221);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(70, 13);
            this.lblFolder.TabIndex = 6;
            this.lblFolder.Text = "Output folder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(100, 218);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(276, 20);
            this.txtFolder.TabIndex = 7;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(382, 216);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(30, 23);
            this.btnFolder.TabIndex = 8;
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 252);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 20);
            this.progressBar1.TabIndex = 9;
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(184, 284);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(111, 30);
            this.btnConvert.TabIndex = 10;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(301, 284);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(111, 30);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Pictures|*.bmp;*.dib;*.emf;*.gif;*.ico;*.jfif;*.jpg;*.jpe;*.jpeg;*.png;*.tif;*.tiff;*.wmf|All files (*.*)|*.*";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.Title = "Add Pictures";
            // 
            // frmBatchConversion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 326);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.btnOptions);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchConversion";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batch Conversion";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmBatchConversion()
        {
            this.InitializeComponent();
            // Index 6 in the format list is .jpg, which becomes the default output format.
            cmbFormat.SelectedIndex = 6;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Multiselect lets one dialog add several paths, which AddRange appends after any
            // already listed.
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                lstFiles.Items.AddRange(openFileDialog1.FileNames);
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            lstFiles.Items.Clear();
        }

        private void btnOptions_Click(object sender, System.EventArgs e)
        {
            // The options dialog is told the current format. Whatever it confirms lands in its
            // static fields, which SavePicture reads for every later conversion.
            frmBatchConversionOptions OptionConvert = new frmBatchConversionOptions((string)cmbFormat.SelectedItem);
            OptionConvert.ShowDialog(this);
        }

        private void btnFolder_Click(object sender, System.EventArgs e)
        {
            // Starts the browser at the folder already typed, if there is one.
            folderBrowserDialog1.SelectedPath = txtFolder.Text;
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                txtFolder.Text = folderBrowserDialog1.SelectedPath;
        }

        private void btnConvert_Click(object sender, System.EventArgs e)
        {
            // The format needs no check, because the DropDownList gets a selection in the
            // constructor.
            if (lstFiles.Items.Count == 0 || txtFolder.Text == "")
            {
                MessageBox.Show("Add the pictures to convert and choose an output folder first.");
                return;
            }

            string format = (string)cmbFormat.SelectedItem;
            string failed = "";
            int converted = 0;
            progressBar1.Maximum = lstFiles.Items.Count;
            progressBar1.Value = 0;
            foreach (string file in lstFiles.Items)
            {
                // The output keeps the source's base name and takes the chosen extension:
                // photos\cat.png converted to .jpg in folder out becomes out\cat.jpg.
                string target = Path.Combine(txtFolder.Text, Path.GetFileNameWithoutExtension(file) + format);
                try
                {
                    // Disposing the image right after saving releases the file that Image.FromFile
                    // keeps open.
                    using (Image picture = Image.FromFile(file))
                    {
                        SavePicture(picture, target, format);
                    }
                    converted++;
                }
                catch
                {
                    // Any exception, from loading or from saving, only adds the path to the
                    // failure list, and the loop moves on to the next file.
                    failed = failed + "\n" + file;
                }
                progressBar1.Value++;
                // Lets the form repaint the progress bar and process input between files.
                Application.DoEvents();
            }

            // For example, 5 listed files with one unreadable give "4 of 5 pictures converted",
            // followed by that file's path.
            string message = converted + " of " + lstFiles.Items.Count + " pictures converted";
            if (failed != "")
                message = message + "\n\nUnable to convert:" + failed;
            MessageBox.Show(message, "Batch Conversion");
        }

        //Enregistre selon le format choisi et les dernières options confirmées
        private void SavePicture(Image picture, string target, string format)
        {
            switch (format)
            {
                case ".jpg":
                case ".jfif":
                    ImageCodecInfo codecInfo;
                    System.Drawing.Imaging.Encoder encoder;
                    JPEGCompress.GetCodecInfos(out codecInfo, out encoder);
                    // The options store a compression level, so quality is its complement:
                    // compression 25 gives quality 75.
                    picture.Save(target, codecInfo, JPEGCompress.GetCodecInfosAndParameters(100 - frmBatchConversionOptions.JPEGCompression, encoder));
                    break;
                case ".gif":
                    // Method 0 first reduces the picture to at most 255 colours with the octree
                    // quantizer; any other value hands the whole conversion to GDI+'s GIF encoder.
                    if (frmBatchConversionOptions.GIFsavingmethod == 0)
                    {
                        ImageQuantization.OctreeQuantizer quantizer = new ImageQuantization.OctreeQuantizer(255, 8);
                        using (Bitmap quantized = quantizer.Quantize(picture))
                        {
                            quantized.Save(target, ImageFormat.Gif);
                        }
                    }
                    else
                    {
                        picture.Save(target, ImageFormat.Gif);
                    }
                    break;
                case ".emf": picture.Save(target, ImageFormat.Emf);
                    break;
                case ".exif": picture.Save(target, ImageFormat.Exif);
                    break;
                case ".png": picture.Save(target, ImageFormat.Png);
                    break;
                case ".tif": picture.Save(target, ImageFormat.Tiff);
                    break;
                case ".wmf": picture.Save(target, ImageFormat.Wmf);
                    break;
                // Covers .bmp and .dib, the remaining list entries, and saves both as BMP.
                default: picture.Save(target, ImageFormat.Bmp);
                    break;
            }
        }
    }
}
