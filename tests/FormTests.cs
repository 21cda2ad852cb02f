/*
 * Drives three dialogs that frmMain opens from its menu: Properties, JPEG Smart Compress and Batch
 * Conversion. Each test first queues handlers with Gui.Answer; these set the dialog's private
 * controls through reflection and press a button. The test then calls the menu handler, which
 * blocks in ShowDialog until the timer-driven answer runs. The assertions read the main form's
 * state and, through Viewer.ReadConfig, what was written to configuration.xml. Gui.Messages keeps
 * each dialog's title and text in the order the dialogs were shown, and the batch test uses it to
 * find its message boxes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace IxroLin.Tests
{
    // The dialogs that frmMain opens: Properties, JPEG Smart Compress, Batch Conversion.
    [Xunit.Collection("viewer")]
    public class FormTests
    {
        /// <summary>
        /// Reads a dialog's control by field name, searching base types too, and casts it; a wrong
        /// T throws InvalidCastException.
        /// </summary>
        static T Control<T>(Form form, string name)
        {
            return (T)Gui.Field(form, name);
        }

        [Fact]
        public void PropertiesOkWritesAndAppliesTheSettings()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    Gui.Answer(form =>
                    {
                        Control<Panel>(form, "pnlBackColor").BackColor = Color.FromArgb(10, 20, 30);
                        Control<NumericUpDown>(form, "numTransparency").Value = 20;
                        Control<NumericUpDown>(form, "numSlideshow").Value = 2500;
                        Control<ComboBox>(form, "cmbPictureStyle").SelectedIndex = frmMain.PICSTYLE_STRECH;
                        Control<CheckBox>(form, "chkInvertX").Checked = false;
                        Control<CheckBox>(form, "chkPromptBeforeDel").Checked = false;
                        Control<TextBox>(form, "txtSaveDir").Text = folder;
                        Control<Button>(form, "btnOk").PerformClick();
                    });
                    // The click blocks in ShowDialog until the queued handler above fills in the
                    // dialog and presses Ok.
                    Gui.Click(viewer.Form, "propertiesToolStripMenuItem_Click");

                    Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), viewer.Form.panel1.BackColor.ToArgb());
                    // A transparency of 20 shows as an opacity of 1 - 20/100 = 0.8, compared to
                    // three decimal places.
                    Assert.Equal(0.8, viewer.Form.Opacity, 3);
                    Assert.Equal(2500, viewer.Form.timer1.Interval);
                    Assert.Equal(PictureBoxSizeMode.StretchImage, viewer.Form.picPic.SizeMode);
                    Assert.False(frmMain.InvertXAxis);
                    Assert.False(frmMain.PromptBeforeDel);
                    Assert.Equal(folder, viewer.Form.saveFileDialog1.InitialDirectory);

                    Assert.Equal("20", Viewer.ReadConfig("Display/WindowTransparency"));
                    Assert.Equal("2500", Viewer.ReadConfig("Display/Slideshow"));
                    // The stretch choice is stored as the number "3".
                    Assert.Equal("3", Viewer.ReadConfig("Display/PictureStyle"));
                    Assert.Equal("0", Viewer.ReadConfig("Display/InvertX"));
                    Assert.Equal("0", Viewer.ReadConfig("General/PromptBeforeDeleting"));
                    // DeleteToRecycleBin and, below, JPGCompression were not touched in the
                    // dialog; they must still read "1" and "50" after Ok.
                    Assert.Equal("1", Viewer.ReadConfig("General/DeleteToRecycleBin"));
                    Assert.Equal(folder, Viewer.ReadConfig("General/DefaultSaveDirectory"));
                    Assert.Equal("50", Viewer.ReadConfig("Saving/JPGCompression"));
                }
            });
        }

        [Fact]
        public void PropertiesCancelWritesNothing()
        {
            Gui.Run(() =>
            {
                using (Viewer viewer = new Viewer(""))
                {
                    // The file's bytes from before the dialog are the baseline. Cancel must leave
                    // the file byte for byte the same, and the timer at 1000 rather than the 5000
                    // that was typed.
                    byte[] before = File.ReadAllBytes(Viewer.Config);
                    Gui.Answer(form =>
                    {
                        Control<NumericUpDown>(form, "numSlideshow").Value = 5000;
                        Control<Button>(form, "btnCancel").PerformClick();
                    });
                    Gui.Click(viewer.Form, "propertiesToolStripMenuItem_Click");
                    Assert.Equal(before, File.ReadAllBytes(Viewer.Config));
                    Assert.Equal(1000, viewer.Form.timer1.Interval);
                }
            });
        }

        [Fact]
        public void SmartCompressShowsTheSizeItSaves()
        {
            Gui.Run(() =>
            {
                string photo = Gui.Photo();
                string folder = Path.GetDirectoryName(photo);
                using (Viewer viewer = new Viewer(photo))
                {
                    long low = 0, high = 0;
                    Gui.Answer(form =>
                    {
                        // Takes the run of digits at the start of lblSize's text as the size; it
                        // is read after each change of the compression value.
                        Func<long> shown = () => long.Parse(Regex.Match(Control<Label>(form, "lblSize").Text, @"^\d+").Value);
                        Control<NumericUpDown>(form, "numUpDownJPGc").Value = 10;
                        low = shown();
                        Control<NumericUpDown>(form, "numUpDownJPGc").Value = 80;
                        high = shown();
                        // The Save click is posted with BeginInvoke so that this handler returns
                        // first. A later timer tick then answers the save file dialog that the
                        // click opens, using the next queued answer.
                        form.BeginInvoke((Action)(() => Control<Button>(form, "btnSave").PerformClick()));
                    }, Gui.FileDialog(viewer.Form.saveFileDialog1, 8, Path.Combine(folder, "small.jpg")));
                    Gui.Click(viewer.Form, "jPEGSmartCompressToolStripMenuItem_Click");

                    // A larger compression value must give a smaller file, and the file written at
                    // 80 must have exactly the byte count the label showed.
                    Assert.True(high < low);
                    Assert.Equal(high, new FileInfo(Path.Combine(folder, "small.jpg")).Length);
                }
            });
        }

        [Fact]
        public void BatchConversionConvertsWithTheChosenOptionsAndNamesWhatItCannotRead()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.bmp", "c.jpg");
                string output = Gui.Pictures();
                File.WriteAllText(Path.Combine(folder, "bad.png"), "not a picture");
                using (Viewer viewer = new Viewer("", "Saving/GIFType=1"))
                {
                    // The answers follow the dialogs in order: the batch form, the message box
                    // from the first Convert with no files, the Options dialog, and the final
                    // report. They appear as Messages[0] to Messages[3].
                    Gui.Answer(form =>
                    {
                        // Posting the clicks lets this handler return, so later timer ticks can
                        // answer the message boxes and the Options dialog that these clicks open.
                        form.BeginInvoke((Action)(() =>
                        {
                            Control<Button>(form, "btnConvert").PerformClick();
                            foreach (string name in new[] { "a.png", "b.bmp", "bad.png", "c.jpg" })
                                Control<ListBox>(form, "lstFiles").Items.Add(Path.Combine(folder, name));
                            Control<ComboBox>(form, "cmbFormat").SelectedItem = ".gif";
                            Control<TextBox>(form, "txtFolder").Text = output;
                            Control<Button>(form, "btnOptions").PerformClick();
                            Control<Button>(form, "btnConvert").PerformClick();
                            // Closing the batch form ends its modal loop, so the menu click below
                            // returns.
                            form.Close();
                        }));
                    }, Gui.Reply(DialogResult.OK), form =>
                    {
                        Control<RadioButton>(form, "rdBtnOptimizeOctree").Checked = true;
                        Control<Button>(form, "btnOk").PerformClick();
                    }, Gui.Reply(DialogResult.OK));
                    Gui.Click(viewer.Form, "batchConversionToolStripMenuItem_Click_1");
                }

                // Each message reads "title|text"; the second is the warning shown for a Convert
                // with an empty list.
                Assert.StartsWith("Add the pictures", Gui.Messages[1].Split('|')[1]);
                // bad.png holds text rather than a picture, so the report counts three of four and
                // names it; only the three real pictures produce GIFs.
                Assert.Contains("3 of 4 pictures converted", Gui.Messages[3]);
                Assert.Contains("bad.png", Gui.Messages[3]);
                Assert.Equal(new[] { "a.gif", "b.gif", "c.gif" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name));
                // b.bmp is the second generated picture, filled entirely with (40, 100, 200); with
                // the octree option that colour must come through the GIF exactly.
                using (Bitmap converted = new Bitmap(Path.Combine(output, "b.gif")))
                    Assert.Equal(Color.FromArgb(40, 100, 200).ToArgb(), converted.GetPixel(5, 5).ToArgb());
            });
        }
    }
}
