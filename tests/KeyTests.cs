/*
 * Tests how frmMain's key message filter routes key-down messages. Press hands a WM_KEYDOWN for a
 * given control straight to the filter object in the echap_mf field. It returns whether the filter
 * took the key, so each test can check both the filter's answer and its effect on the form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxroLin.Tests
{
    [Xunit.Collection("viewer")]
    public class KeyTests
    {
        static bool Press(Viewer viewer, Control target, Keys key)
        {
            // The messages differ only in the target's handle and the key code.
            Message m = Message.Create(target.Handle, 0x0100, (IntPtr)(int)key, IntPtr.Zero);
            return ((IMessageFilter)Gui.Field(viewer.Form, "echap_mf")).PreFilterMessage(ref m);
        }

        static Control PicturePathBox(Viewer viewer)
        {
            return ((ToolStripComboBox)Gui.Field(viewer.Form, "toolStripComboBoxPicURL")).ComboBox;
        }

        [Fact]
        public void KeysOnThePictureGoToTheirJobsAndKeysInThePicturePathBoxStayThere()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png", "b.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    // In the picture path box PageDown is left to the box, so a.png stays shown;
                    // on the picture it is taken and moves on to b.png.
                    Assert.False(Press(viewer, PicturePathBox(viewer), Keys.PageDown));
                    Assert.Equal("a.png - IxroLin", viewer.Form.Text);

                    Assert.True(Press(viewer, viewer.Form.picPic, Keys.PageDown));
                    Assert.Equal("b.png - IxroLin", viewer.Form.Text);

                    Assert.True(Press(viewer, viewer.Form.picPic, Keys.NumPad3));
                    Assert.Equal(PictureBoxSizeMode.StretchImage, viewer.Form.picPic.SizeMode);
                    Assert.False(Press(viewer, viewer.Form.picPic, Keys.Q));
                }
            });
        }

        [Fact]
        public void EscapeLeavesFullScreenOnlyWhenInIt()
        {
            Gui.Run(() =>
            {
                string folder = Gui.Pictures("a.png");
                using (Viewer viewer = new Viewer(Path.Combine(folder, "a.png")))
                {
                    // Escape is not taken until picPic's double click has switched to full screen,
                    // which shows as border style None.
                    Assert.False(Press(viewer, viewer.Form.picPic, Keys.Escape));
                    Gui.Click(viewer.Form, "picPic_DoubleClick");
                    Assert.Equal(FormBorderStyle.None, viewer.Form.FormBorderStyle);
                    Assert.True(Press(viewer, viewer.Form.picPic, Keys.Escape));
                    Assert.Equal(FormBorderStyle.Sizable, viewer.Form.FormBorderStyle);
                }
            });
        }

        [Fact]
        public void KeyAOpensTheAboutBoxWithTheVersion()
        {
            Gui.Run(() =>
            {
                using (Viewer viewer = new Viewer(""))
                {
                    string version = null;
                    // The about box is answered by reading its version label and closing it; Press
                    // returns true once that modal box has closed.
                    Gui.Answer(form => { version = ((Label)form.Controls["lblVersion"]).Text; form.Close(); });
                    Assert.True(Press(viewer, viewer.Form.picPic, Keys.A));
                    Assert.Equal("Version " + frmMain.AppVersion, version);
                }
            });
        }
    }
}
