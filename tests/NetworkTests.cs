/*
 * Tests downloads through the picture path box and the version check, both against a TestServer on
 * the loopback address. Each test waits with Gui.Pump, because the download and the check finish
 * while messages are pumped. The version check reaches the server by making it the default HTTP
 * proxy, so the request meant for the update host arrives there.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace IxroLin.Tests
{
    [Xunit.Collection("viewer")]
    public class NetworkTests
    {
        [Fact]
        public void PicturePathUrlDownloadsAndShowsThePictureOrThe404Message()
        {
            Gui.Run(() =>
            {
                // pic.png is the second generated picture, 40x30, which the status bar must show
                // after the download.
                byte[] picture = File.ReadAllBytes(Path.Combine(Gui.Pictures("a.png", "pic.png"), "pic.png"));
                using (TestServer server = new TestServer(target => target == "/pic.png" ? picture : null))
                using (Viewer viewer = new Viewer(""))
                {
                    ToolStripComboBox box = (ToolStripComboBox)Gui.Field(viewer.Form, "toolStripComboBoxPicURL");
                    box.Text = "127.0.0.1:" + server.Port + "/pic.png";
                    // The key handler is called directly with Return, the same arguments the box
                    // would pass.
                    Gui.Call(viewer.Form, "toolStripComboBoxPicURL_KeyDown", null, new KeyEventArgs(Keys.Return));
                    Assert.True(Gui.Pump(() => viewer.Form.Text == "pic.png - IxroLin"));
                    Assert.Equal("40x30", viewer.Label("toolStripStatusLblPicSize"));
                    Assert.Equal("http://127.0.0.1:" + server.Port + "/pic.png", box.Items[0]);

                    box.Text = "127.0.0.1:" + server.Port + "/none.png";
                    Gui.Call(viewer.Form, "toolStripComboBoxPicURL_KeyDown", null, new KeyEventArgs(Keys.Return));
                    // The missing file makes the server answer 404, and the wait ends once a
                    // recorded message contains "404 Error".
                    Assert.True(Gui.Pump(() => Gui.Messages.Exists(m => m.Contains("404 Error"))));
                }
            });
        }

        // The update server's stand-in, reached as the HTTP proxy as the start command does.
        static void CheckVersion(string current)
        {
            string version = "<IxroLinVersion><Current>" + current + "</Current><ChangeLog>first|second</ChangeLog><Link>http://updates.example/</Link></IxroLinVersion>";
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Every target gets the same XML, so the answer does not depend on the path requested.
            using (TestServer server = new TestServer(target => System.Text.Encoding.UTF8.GetBytes(version)))
            {
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                try
                {
                    // No answers the update prompt if one appears; the prompt's title and text are
                    // recorded in Messages either way.
                    Gui.Answer(Gui.Reply(DialogResult.No));
                    using (Viewer viewer = new Viewer("", "General/VersionCheck=1"))
                    {
                        Assert.True(Gui.Pump(() => Gui.Field(viewer.Form, "_ClientWeb") == null));
                        // Through a proxy the request line carries the full URL, so the whole
                        // address of version.xml is recorded.
                        Assert.Equal("http://updates.example/version.xml", server.Requests[0]);
                    }
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        [Fact]
        public void VersionCheckShowsTheChangelogOfANewerVersionOnly()
        {
            Gui.Run(() =>
            {
                CheckVersion("9.99");
                // 9.99 must count as newer and bring up the prompt, with the changelog's '|' shown
                // as line breaks. The running version itself must bring up no dialog at all.
                Assert.Contains(Gui.Messages, m => m.StartsWith("New version available !|") && m.Contains("Changelog:\nfirst\nsecond"));
                Gui.Messages.Clear();
                CheckVersion(frmMain.AppVersion);
                Assert.Empty(Gui.Messages);
            });
        }
    }
}
