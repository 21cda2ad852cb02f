/*
 * Tests saving through frmMain's Save As and its format options dialogs, and the octree quantizer
 * on its own. The GUI tests queue Gui.FileDialog answers that choose a file type by filter index
 * and enter a name. They then call the menu handler and open the written file to check its format,
 * pixels or size. Options dialogs are answered the same way, and their effect is read back from
 * configuration.xml and from the next save.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using IxroLin.ImageQuantization;
using Xunit;

namespace IxroLin.Tests
{
    [Xunit.Collection("viewer")]
    public class SaveTests
    {
        [Fact]
        public void SaveAsWithAnUnknownExtensionAddsTheChosenTypeAndShowsTheSavedFile()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("cat.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "cat.png")))
                {
                    SaveFileDialog dialog = viewer.Form.saveFileDialog1;
                    string offered = null;
                    // The offered name is read before the dialog is filled in, so it holds the
                    // name the viewer proposed.
                    Gui.Answer(form => { offered = dialog.FileName; Gui.FileDialog(dialog, 9, Path.Combine(folder, "copy.v2"))(form); });
                    Gui.Click(viewer.Form, "saveAsToolStripMenuItem_Click");

                    Assert.Equal("cat", offered);
                    // ".v2" is not a picture extension, so the chosen type's .png is appended; the
                    // viewer then shows the saved copy in its title.
                    using (Image saved = Image.FromFile(Path.Combine(folder, "copy.v2.png")))
                        Assert.Equal(ImageFormat.Png, saved.RawFormat);
                    Assert.Equal("copy.v2.png - IxroLin", viewer.Form.Text);
                }
            });
        }

        [Fact]
        public void GifByTypeChoiceKeepsTheOctreeColours()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "b.png"), "Saving/GIFType=0"))
                {
                    Gui.Answer(Gui.FileDialog(viewer.Form.saveFileDialog1, 6, Path.Combine(folder, "g.v2")));
                    Gui.Click(viewer.Form, "saveAsToolStripMenuItem_Click");

                    using (Bitmap saved = new Bitmap(Path.Combine(folder, "g.v2.gif")))
                    {
                        Assert.Equal(ImageFormat.Gif, saved.RawFormat);
                        // b.png is one colour, (40, 100, 200), and with GIFType 0 the saved GIF
                        // must keep exactly that colour at the pixel checked.
                        Assert.Equal(Color.FromArgb(40, 100, 200).ToArgb(), saved.GetPixel(5, 5).ToArgb());
                    }
                }
            });
        }

        [Fact]
        public void QuantizerKeepsFewColoursExactlyAndBoundsThePalette()
        {
            // No form is involved, so this test runs on the test thread without Gui.Run.
            using (Bitmap few = new Bitmap(4, 1))
            using (Bitmap many = new Bitmap(64, 64))
            {
                // There are three distinct colours, the first one repeated; with a bound of 255,
                // each pixel must read back unchanged from the indexed result.
                Color[] colours = { Color.FromArgb(1, 2, 3), Color.FromArgb(250, 10, 100), Color.FromArgb(7, 200, 7), Color.FromArgb(1, 2, 3) };
                for (int x = 0; x < 4; x++)
                    few.SetPixel(x, 0, colours[x]);
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 64; y++)
                        many.SetPixel(x, y, Color.FromArgb(x * 4, y * 4, (x + y) * 2));

                using (Bitmap result = new OctreeQuantizer(255, 8).Quantize(few))
                {
                    Assert.Equal(PixelFormat.Format8bppIndexed, result.PixelFormat);
                    for (int x = 0; x < 4; x++)
                        Assert.Equal(colours[x].ToArgb(), result.GetPixel(x, 0).ToArgb());
                }
                using (Bitmap result = new OctreeQuantizer(16, 8).Quantize(many))
                {
                    BitmapData data = result.LockBits(new Rectangle(0, 0, 64, 64), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
                    // At one byte per pixel a 64-wide row has a stride of 64, so 4096 indices are
                    // copied while the bits are locked. Each index must be below the bound of 16.
                    byte[] indices = new byte[data.Stride * 64];
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0, indices, 0, indices.Length);
                    result.UnlockBits(data);
                    Assert.All(indices, i => Assert.True(i < 16));
                }
            }
        }

        [Fact]
        public void JpegOptionsCompressionReachesTheNextSave()
        {
            Gui.Run(() =>
            {
                string photo = Gui.Photo();
                string folder = Path.GetDirectoryName(photo);
                using (Viewer viewer = new Viewer(photo, "Saving/JPGCompression=70", "Saving/GIFType=1"))
                {
                    // Ok with nothing touched keeps the saved choices that the dialog loaded.
                    decimal loaded = 0;
                    // Two answers are queued: the JPEG options dialog, whose loaded value is read
                    // before Ok, and then the GIF options dialog, given Ok alone.
                    Gui.Answer(form =>
                    {
                        loaded = ((NumericUpDown)Gui.Field(form, "numUpDownJPGc")).Value;
                        ((Button)Gui.Field(form, "btnOk")).PerformClick();
                    }, form => ((Button)Gui.Field(form, "btnOk")).PerformClick());
                    Gui.Click(viewer.Form, "imagejpgToolStripMenuItem_Click");
                    Gui.Click(viewer.Form, "imagegifToolStripMenuItem_Click");
                    Assert.Equal(70, loaded);
                    Assert.Equal("70", Viewer.ReadConfig("Saving/JPGCompression"));
                    Assert.Equal("1", Viewer.ReadConfig("Saving/GIFType"));

                    // Each pass queues the JPEG options answer and then the Save As answer, so the
                    // value just set reaches the save that follows it.
                    foreach (int compression in new[] { 0, 90 })
                    {
                        Gui.Answer(form =>
                        {
                            ((NumericUpDown)Gui.Field(form, "numUpDownJPGc")).Value = compression;
                            ((Button)Gui.Field(form, "btnOk")).PerformClick();
                        }, Gui.FileDialog(viewer.Form.saveFileDialog1, 8, Path.Combine(folder, compression + ".jpg")));
                        Gui.Click(viewer.Form, "imagejpgToolStripMenuItem_Click");
                        Gui.Click(viewer.Form, "saveAsToolStripMenuItem_Click");
                    }
                    Assert.Equal("90", Viewer.ReadConfig("Saving/JPGCompression"));
                    // The last value set, 90, stays in the file. On the noisy photo a compression
                    // of 90 must give less than half the file size of 0.
                    Assert.True(new FileInfo(Path.Combine(folder, "90.jpg")).Length < new FileInfo(Path.Combine(folder, "0.jpg")).Length / 2);
                }
            });
        }
    }
}
