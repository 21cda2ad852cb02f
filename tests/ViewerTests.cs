/*
 * Tests that drive the picture viewer's main form through a Viewer wrapper, with each test body
 * run inside Gui.Run. A test builds a folder of pictures with Gui.Pictures and opens a Viewer on
 * one path, sometimes passing a configuration setting. It then calls the form's handlers by name
 * through Gui.Call and Gui.Click, and checks the window title, the status labels, the
 * configuration values and the messages shown. Several steps copy the order in which Mono delivers
 * combo box events, so each handler is tested under that order.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxroLin.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters here because they share
    /// static state such as frmMain.CurrentPicture, the configuration file and the clipboard.
    /// </summary>
    [Xunit.Collection("viewer")]
    public class ViewerTests
    {
        [Fact]
        public void StartWithAPictureShowsItsTitleSizeAndPlaceInTheFolder()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png", "c.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "b.png")))
                {
                    Assert.Equal("b.png - IxroLin", viewer.Form.Text);
                    Assert.Equal("40x30", viewer.Label("toolStripStatusLblPicSize"));
                    // Any of 1 to 3 is accepted, since the test does not fix the order in which
                    // the folder's pictures are counted.
                    Assert.Matches(@"^\[[123]/3\]$", viewer.Label("toolStripStatusLblItemNumber"));
                }
            });
        }

        [Fact]
        public void DamagedConfigurationShowsTheCorruptedMessage()
        {
            Gui.Run(() =>
            {
                // The test expects the value yes for this setting to trigger the corrupted
                // message, even when no picture is opened.
                using (new Viewer("", "General/DeleteToRecycleBin=yes"))
                {
                    Assert.Contains(Gui.Messages, m => m.Contains("configuration.xml file seems corrupted"));
                }
            });
        }

        [Fact]
        public void PicturePathEnterOpensAndTheHistoryKeepsTheTenLatest()
        {
            Gui.Run(() =>
            {
                // Twelve names, two more than the history holds, so the oldest entries must be
                // dropped.
                string[] names = new string[12];
                for (int i = 0; i < names.Length; i++)
                    names[i] = "p" + i + ".png";
                string folder = Gui.Pictures(names);
                using (Viewer viewer = new Viewer(""))
                {
                    ToolStripComboBox box = (ToolStripComboBox)Gui.Field(viewer.Form, "toolStripComboBoxPicURL");
                    // p5 comes a second time at the end, so the history must move it to the front
                    // rather than hold a duplicate.
                    foreach (string name in new[] { "p0.png", "p1.png", "p2.png", "p3.png", "p4.png", "p5.png", "p6.png", "p7.png", "p8.png", "p9.png", "p10.png", "p5.png" })
                    {
                        box.Text = Path.Combine(folder, name);
                        // The handler is called directly with a Return key and a null sender,
                        // standing for Enter pressed in the path box.
                        Gui.Call(viewer.Form, "toolStripComboBoxPicURL_KeyDown", null, new KeyEventArgs(Keys.Return));
                        Assert.Equal(name + " - IxroLin", viewer.Form.Text);
                    }
                    // Trace: after p0 to p10 the list is p10 down to p1, with p0 dropped;
                    // re-entering p5 gives p5, p10, p9, p8, p7, p6, p4, p3, p2, p1.
                    Assert.Equal(10, box.Items.Count);
                    Assert.Equal(Path.Combine(folder, "p5.png"), box.Items[0]);
                    Assert.Equal(Path.Combine(folder, "p10.png"), box.Items[1]);
                    Assert.Equal(Path.Combine(folder, "p1.png"), box.Items[9]);

                    // Typed keys as Mono delivers them: a path of the history, whose Enter only
                    // KeyPress sees, then a damaged file, whose Enter both KeyDown and KeyPress see.
                    Gui.TypeAndEnter(box, Path.Combine(folder, "p1.png"));
                    Assert.Equal("p1.png - IxroLin", viewer.Form.Text);
                    File.WriteAllText(Path.Combine(folder, "bad.png"), "not a picture");
                    Gui.TypeAndEnter(box, Path.Combine(folder, "bad.png"));
                    // Single, not Contains: an Enter seen by both KeyDown and KeyPress must open
                    // the file once, giving one message and not two.
                    Assert.Single(Gui.Messages, m => m.Contains("seems corrupted"));
                }
            });
        }

        [Fact]
        public void APickFromTheHistoryListOpensIt()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    ToolStripComboBox box = (ToolStripComboBox)Gui.Field(viewer.Form, "toolStripComboBoxPicURL");
                    // Opening b puts it at index 0 of the history and a at index 1, so picking
                    // index 1 must bring a back.
                    Gui.Call(viewer.Form, "LoadPictureFile", Path.Combine(folder, "b.png"));
                    // Mono's order for a pick: the item's text, then the list closes.
                    box.SelectedIndex = 1;
                    Gui.Click(viewer.Form, "toolStripComboBoxPicURL_DropDownClosed");
                    Assert.Equal("a.png - IxroLin", viewer.Form.Text);
                }
            });
        }

        [Fact]
        public void NextAndPreviousWrapRoundTheFolder()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png", "c.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    // Substring(1, 1) reads the one digit after the bracket, which is enough for a
                    // three-picture folder.
                    int start = int.Parse(viewer.Label("toolStripStatusLblItemNumber").Substring(1, 1));
                    for (int i = 1; i <= 3; i++)
                    {
                        Gui.Click(viewer.Form, "nextToolStripMenuItem_Click");
                        // Example with start 2: i = 1 gives (2 - 1 + 1) % 3 + 1 = 3 and i = 2
                        // gives 1, so Next wraps from last to first.
                        Assert.Equal("[" + ((start - 1 + i) % 3 + 1) + "/3]", viewer.Label("toolStripStatusLblItemNumber"));
                    }
                    // Moving to the first picture makes the following Previous wrap round to the
                    // last one.
                    while (viewer.Label("toolStripStatusLblItemNumber") != "[1/3]")
                        Gui.Click(viewer.Form, "nextToolStripMenuItem_Click");
                    Image shown = frmMain.CurrentPicture;
                    Gui.Click(viewer.Form, "previousToolStripMenuItem_Click");
                    Assert.Equal("[3/3]", viewer.Label("toolStripStatusLblItemNumber"));
                    // Width on a disposed GDI+ image throws ArgumentException, so this proves the
                    // viewer disposes the old picture when it moves on.
                    Assert.Throws<ArgumentException>(() => shown.Width);

                    // A picture whose extension is not in the list: alone, then beside another one.
                    string alone = Path.Combine(Gui.Pictures("scan"), "scan");
                    Gui.Call(viewer.Form, "LoadPictureFile", alone);
                    Gui.Click(viewer.Form, "nextToolStripMenuItem_Click");
                    Gui.Click(viewer.Form, "previousToolStripMenuItem_Click");
                    // With no listed picture beside it, Next and Previous leave the extensionless
                    // file on screen.
                    Assert.Equal("scan - IxroLin", viewer.Form.Text);
                    string other = Gui.Pictures("d.png", "scan");
                    Gui.Call(viewer.Form, "LoadPictureFile", Path.Combine(other, "scan"));
                    Gui.Click(viewer.Form, "nextToolStripMenuItem_Click");
                    // From the extensionless file, Next goes to d.png, the only picture in that
                    // folder with a listed extension.
                    Assert.Equal("d.png - IxroLin", viewer.Form.Text);
                }
            });
        }

        [Fact]
        public void ZoomStepsByTenWithinItsBounds()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png"), "Display/PictureStyle=2"))
                {
                    ToolStripComboBox zoom = (ToolStripComboBox)Gui.Field(viewer.Form, "toolStripTxtZoom");
                    zoom.Text = "995";
                    viewer.Form.zoomInToolStripMenuItem_Click(null, null);
                    // 995 plus the step of 10 would be 1005, so the zoom is held at the upper
                    // bound of 1000. The box width follows 30 × zoom / 100, giving 300 here.
                    Assert.Equal("1000", zoom.Text);
                    Assert.Equal(300, viewer.Form.picPic.Width);
                    Assert.Equal(PictureBoxSizeMode.Zoom, viewer.Form.picPic.SizeMode);
                    zoom.Text = "5";
                    viewer.Form.zoomOutToolStripMenuItem_Click(null, null);
                    // 5 minus 10 would be negative, so the zoom is held at the lower bound of 0.
                    Assert.Equal("0", zoom.Text);

                    // Mono's order for a pick: the item's text, then the list closes.
                    zoom.SelectedIndex = zoom.Items.IndexOf("200");
                    Gui.Click(viewer.Form, "toolStripTxtZoom_DropDownClosed");
                    // 200 percent of 30 gives 60.
                    Assert.Equal(60, viewer.Form.picPic.Width);
                    // 30, completed to 300 from the list: Mono's suggestions take Enter's KeyDown.
                    Gui.TypeAndEnter(zoom, "30");
                    // The typed 30 is completed to 300 from the list, and 300 percent gives 90,
                    // not the 9 that 30 percent would give.
                    Assert.Equal(90, viewer.Form.picPic.Width);
                }
            });
        }

        [Fact]
        public void SlideshowStartsPassesToTheNextPictureAndPauses()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png"), "Display/Slideshow=100"))
                {
                    Gui.Click(viewer.Form, "BtnSlideshow_Click");
                    Assert.True(viewer.Form.timer1.Enabled);
                    // The timer fires without a click, so the event queue is pumped until the
                    // title shows the next picture.
                    Assert.True(Gui.Pump(() => viewer.Form.Text == "b.png - IxroLin"));
                    // The same handler toggles the slideshow, so a second click stops the timer.
                    Gui.Click(viewer.Form, "BtnSlideshow_Click");
                    Assert.False(viewer.Form.timer1.Enabled);
                }
            });
        }

        [Fact]
        public void QuitKeepsTheHistoryAndWindowUnlessHistoryIsClearedUponExit()
        {
            Gui.Run(() =>
            {
                string picture = Path.Combine(Gui.Pictures("a.png"), "a.png");
                using (Viewer viewer = new Viewer(picture))
                {
                    // The width is set inside the using block because the configuration is read
                    // only after the Viewer is disposed, so it is written by then.
                    viewer.Form.Width = 500;
                }
                // History/URL1 holds the most recently opened path.
                Assert.Equal(picture, Viewer.ReadConfig("History/URL1"));
                Assert.Equal("500", Viewer.ReadConfig("Display/WindowWidth"));
                // The using block is left empty: opening and closing with ClearHistoryUponExit set
                // is enough to clear the saved history.
                using (new Viewer(picture, "General/ClearHistoryUponExit=1"))
                {
                }
                Assert.Equal("", Viewer.ReadConfig("History/URL1"));
            });
        }

        [Fact]
        public void CopyPutsThePictureOnTheClipboard()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    // The clipboard is cleared first, so ContainsImage can pass only if the copy
                    // itself put a picture there.
                    Clipboard.Clear();
                    Gui.Click(viewer.Form, "toolStripBtnCopy_Click");
                    Assert.True(Clipboard.ContainsImage());
                }
            });
        }
    }
}
