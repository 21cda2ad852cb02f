/*
 * Tests the viewer's desktop jobs: deleting the shown picture to the recycle bin or for good, and
 * setting it as wallpaper in tiled, centered or stretched style. Each GUI test runs on Gui's STA
 * thread and builds a picture folder. It opens a Viewer on one picture, queues replies to any
 * prompt with Gui.Answer, and calls frmMain's click handler by name. The results are read from the
 * files, the form's title and picture, and the current user's Control Panel\Desktop registry key.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using IxroLin.IO;
using Microsoft.Win32;
using Xunit;

namespace IxroLin.Tests
{
    // The jobs that reach the desktop: the recycle bin and the wallpaper.
    [Xunit.Collection("viewer")]
    public class DeviceTests
    {
        [Fact]
        public void DeleteAsksThenSendsToTheRecycleBinOrDeletesForGood()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png");
                // HOME points at the picture folder during the test, so the trash lands under that
                // folder's .local/share/Trash. The finally block restores the old value even when
                // an assertion throws.
                string home = Environment.GetEnvironmentVariable("HOME");
                Environment.SetEnvironmentVariable("HOME", folder);
                try
                {
                    using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png"), "General/DeleteToRecycleBin=1", "General/PromptBeforeDeleting=1"))
                    {
                        // With the prompt on, a No reply must leave both the file and the title as
                        // they were.
                        Gui.Answer(Gui.Reply(DialogResult.No));
                        Gui.Click(viewer.Form, "toolStripBtnDelPic_Click");
                        Assert.True(File.Exists(Path.Combine(folder, "a.png")));
                        Assert.Equal("a.png - IxroLin", viewer.Form.Text);

                        Gui.Answer(Gui.Reply(DialogResult.Yes));
                        Gui.Click(viewer.Form, "toolStripBtnDelPic_Click");
                        Assert.False(File.Exists(Path.Combine(folder, "a.png")));
                        // The move puts the file in the trash's files folder under HOME. The
                        // viewer then shows no picture and the bare title.
                        Assert.True(File.Exists(Path.Combine(folder, ".local/share/Trash/files/a.png")));
                        Assert.Equal("IxroLin", viewer.Form.Text);
                        Assert.Null(viewer.Form.picPic.Image);
                    }
                    // The first viewer's prompts were recorded; clearing them lets the empty check
                    // below prove that the second delete asks nothing.
                    Gui.Messages.Clear();
                    using (Viewer viewer = new Viewer(Path.Combine(folder, "b.png"), "General/DeleteToRecycleBin=0", "General/PromptBeforeDeleting=0"))
                    {
                        Gui.Click(viewer.Form, "toolStripBtnDelPic_Click");
                        Assert.False(File.Exists(Path.Combine(folder, "b.png")));
                        Assert.False(File.Exists(Path.Combine(folder, ".local/share/Trash/files/b.png")));
                        Assert.Empty(Gui.Messages);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("HOME", home);
                }
            });
        }

        [Fact]
        public void MovingAMissingFileToTheRecycleBinFails()
        {
            // A fresh Guid name in the temp folder matches no existing file, so the move must
            // report failure and carry the error in W32Exception. No form is involved, so this
            // runs outside Gui.Run.
            RecycleBinMoveResult result = RecycleBin.MoveFileToRB(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png"));
            Assert.False(result.Success);
            Assert.NotNull(result.W32Exception);
        }

        static RegistryKey Desktop()
        {
            return Registry.CurrentUser.CreateSubKey("Control Panel\\Desktop");
        }

        [Fact]
        public void TiledWallpaperSavesTheBitmapAndTheRegistryStyle()
        {
            Gui.Run(() =>
            {
                // Opening and closing at once makes sure the key exists before the click.
                Desktop().Close();
                string folder = Gui.Pictures("a.png", "b.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "b.png")))
                {
                    Gui.Click(viewer.Form, "tiledToolStripMenuItem_Click");
                    using (Image wallpaper = Image.FromFile(Path.Combine(Viewer.Home, "wallpaper.bmp")))
                    {
                        Assert.Equal(ImageFormat.Bmp, wallpaper.RawFormat);
                        // b.png is Gui.Pictures' second picture, 40x30, so the bitmap saved as
                        // wallpaper keeps that size.
                        Assert.Equal(new Size(40, 30), wallpaper.Size);
                    }
                    using (RegistryKey key = Desktop())
                    {
                        Assert.Equal("0", key.GetValue("WallpaperStyle"));
                        Assert.Equal("1", key.GetValue("TileWallpaper"));
                    }
                }
            });
        }

        [Fact]
        public void CenteredAndStretchedWallpaperStyles()
        {
            Gui.Run(() =>
            {
                Desktop().Close();
                string folder = Gui.Pictures("a.bmp");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.bmp")))
                {
                    // Each row is a handler name, then the WallpaperStyle and TileWallpaper values
                    // expected after it: centered gives 0 and 0, stretched gives 2 and 0.
                    foreach (string[] style in new[] { new[] { "centeredToolStripMenuItem_Click", "0", "0" }, new[] { "stretchedToolStripMenuItem_Click", "2", "0" } })
                    {
                        Gui.Click(viewer.Form, style[0]);
                        // The key is opened again after each click, so the values read are the
                        // ones that click wrote.
                        using (RegistryKey key = Desktop())
                        {
                            Assert.Equal(style[1], key.GetValue("WallpaperStyle"));
                            Assert.Equal(style[2], key.GetValue("TileWallpaper"));
                        }
                    }
                }
            });
        }
    }
}
