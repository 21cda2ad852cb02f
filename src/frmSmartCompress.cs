/*
 * Re-encodes the main form's current picture as JPEG in memory at a chosen compression percentage.
 * It previews the result and reports its size against the original file. A NumericUpDown and a
 * TrackBar share one 0 to 100 value, and each change re-encodes the picture. Save writes the exact
 * previewed bytes to a file chosen through the main form's save dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxroLin
{
    public class frmSmartCompress : System.Windows.Forms.Form
    {
        //Compression JPEG avec aperçu : l'image compressée en mémoire, sa taille et son rapport à l'original

        private frmMain main;
        /// <summary>
        /// Stays null until Load fetches it; numUpDownJPGc_ValueChanged uses that as its signal
        /// that encoding can start.
        /// </summary>
        private ImageCodecInfo codecInfo;
        private System.Drawing.Imaging.Encoder encoder;
        /// <summary>
        /// The last encoding; the preview image and Save both use these same bytes.
        /// </summary>
        private byte[] compressedBytes;

        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarJPGc;
        private System.Windows.Forms.NumericUpDown numUpDownJPGc;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBarJPGc = new System.Windows.Forms.TrackBar();
            this.numUpDownJPGc = new System.Windows.Forms.NumericUpDown();
            this.lblSize = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownJPGc)).BeginInit();
            this.SuspendLayout();
            // 
            // picPreview
            // 
            this.picPreview.BackColor = System.Drawing.Color.Black;
            this.picPreview.Location = new System.Drawing.Point(12, 12);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(400, 300);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabIndex = 0;
            this.picPreview.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 324);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Compression (%)";
            // 
            // trackBarJPGc
            // 
            this.trackBarJPGc.AutoSize = false;
            this.trackBarJPGc.LargeChange = 10;
            this.trackBarJPGc.Location = new System.Drawing.Point(110, 320);
            this.trackBarJPGc.Maximum = 100;
            this.trackBarJPGc.Name = "trackBarJPGc";
            this.trackBarJPGc.Size = new System.Drawing.Size(240, 20);
            this.trackBarJPGc.TabIndex = 2;
            this.trackBarJPGc.TickFrequency = 10;
            this.trackBarJPGc.Scroll += new System.EventHandler(this.trackBarJPGc_Scroll);
            // 
            // numUpDownJPGc
            // 
            this.numUpDownJPGc.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUpDownJPGc.Location = new System.Drawing.Point(356, 320);
            this.numUpDownJPGc.Name = "numUpDownJPGc";
            this.numUpDownJPGc.Size = new System.Drawing.Size(56, 20);
            this.numUpDownJPGc.TabIndex = 3;
            this.numUpDownJPGc.ValueChanged += new System.EventHandler(this.numUpDownJPGc_ValueChanged);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 352);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(0, 13);
            this.lblSize.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 378);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 30);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(301, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(111, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSmartCompress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 420);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarJPGc);
            this.Controls.Add(this.numUpDownJPGc);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSmartCompress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "JPEG Smart Compress";
            this.Load += new System.EventHandler(this.frmSmartCompress_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarJPGc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownJPGc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmSmartCompress(frmMain frm)
        {
            this.InitializeComponent();
            main = frm;
        }

        private void frmSmartCompress_Load(object sender, System.EventArgs e)
        {
            //Le codec n'est pris qu'après : ce premier réglage ne compresse pas deux fois
            numUpDownJPGc.Value = main.JPEGCompression;
            // main.JPEGCompression must lie in 0 to 100, the NumericUpDown's range, or the
            // assignment above throws.
            JPEGCompress.GetCodecInfos(out codecInfo, out encoder);
            Compress();
        }

        private void numUpDownJPGc_ValueChanged(object sender, System.EventArgs e)
        {
            // Setting TrackBar.Value from code does not raise Scroll, so the two controls do not
            // update each other in a loop.
            trackBarJPGc.Value = (int)numUpDownJPGc.Value;
            if (codecInfo != null)
                Compress();
        }

        private void trackBarJPGc_Scroll(object sender, System.EventArgs e)
        {
            numUpDownJPGc.Value = trackBarJPGc.Value;
        }

        //Encode l'image courante en JPEG en mémoire et affiche le résultat
        private void Compress()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                frmMain.CurrentPicture.Save(stream, codecInfo,
                    JPEGCompress.GetCodecInfosAndParameters(100 - (int)numUpDownJPGc.Value, encoder));
                compressedBytes = stream.ToArray();
            }
            Image old = picPreview.Image;
            // The new stream is left open because a GDI+ image read from a stream needs it. The
            // previous preview is disposed only after it has been replaced.
            picPreview.Image = Image.FromStream(new MemoryStream(compressedBytes));
            if (old != null)
                old.Dispose();
            long original = frmMain.CurrentPictureFile.Length;
            // The ratio uses integer division on the original file's length: for example, 45000 *
            // 100 / 150000 = 30%.
            lblSize.Text = compressedBytes.Length + " bytes (" + (compressedBytes.Length * 100 / original)
                + "% of the original " + original + " bytes)";
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Suggests the original file's base name with a .jpg extension. Cancelling the dialog
            // keeps this form open.
            main.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(frmMain.CurrentPictureFile.Name) + ".jpg";
            if (main.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                File.WriteAllBytes(main.saveFileDialog1.FileName, compressedBytes);
                Close();
            }
        }
    }
}
