/*
 * Runs every GUI test on one background STA thread and answers the modal dialogs the program opens
 * while the test's own call is blocked in ShowDialog. Run posts the test body to the thread's work
 * queue and waits for it. On that thread a Windows Forms timer ticks whenever messages are pumped;
 * each tick answers one new modal form with the next handler that Answer queued, and records the
 * form's title and text in Messages. Field, Call and Click reach private controls and handlers by
 * reflection, and Pictures and Photo make the test images. Deployment removes the files and
 * folders the run leaves, and Viewer writes the configuration and opens frmMain.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace IxroLin.Tests
{
    // Every test body runs on one STA thread, as the program's own UI does.
    public static class Gui
    {
        /// <summary>
        /// Test bodies waiting for the STA thread, which takes them one at a time in the order they
        /// were posted.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Handlers for the dialogs to come, one per dialog in queue order; Run empties the queue
        /// before each test.
        /// </summary>
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Forms already answered, so a dialog still open on the next tick is not answered a second
        /// time.
        /// </summary>
        static readonly HashSet<Form> seen = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Every folder made by Pictures; Deployment deletes them once the whole collection has
        /// run.
        /// </summary>
        public static readonly List<string> Folders = new List<string>();

        static Gui()
        {
            Thread thread = new Thread(() =>
            {
                // The timer is started on the STA thread, so its ticks arrive there whenever a
                // modal loop, Pump or DoEvents pumps messages. The 50 ms interval bounds how long
                // a dialog waits for its answer.
                timer.Interval = 50;
                timer.Tick += (s, e) => AnswerDialog();
                timer.Start();
                // GetConsumingEnumerable blocks while the queue is empty, which keeps this thread
                // alive and idle between tests.
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it does not keep the test host running after the last test.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Blocks the caller until the body has run on the STA thread. An exception thrown there is
        /// carried back and rethrown here with its original stack through ExceptionDispatchInfo, so
        /// xUnit reports the real failure.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Each test starts with no recorded messages and no answers left over from the
                // test before.
                Messages.Clear();
                answers.Clear();
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Queues the answers to the next modal dialogs, in order; a dialog with no answer left is
        // recorded and cancelled.
        public static void Answer(params Action<Form>[] handlers)
        {
            foreach (Action<Form> handler in handlers)
                answers.Enqueue(handler);
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it, and ShowDialog returns that value.
            return form => form.DialogResult = result;
        }

        static void AnswerDialog()
        {
            // Mono shows a file dialog's same form again at its next ShowDialog.
            seen.RemoveWhere(form => !form.Visible);
            foreach (Form form in Application.OpenForms)
            {
                // Only the first visible modal form that has not been answered yet is handled; the
                // return below leaves any other forms for later ticks.
                if (!form.Modal || !form.Visible || seen.Contains(form))
                    continue;
                seen.Add(form);
                // The text comes from a private msgbox_text field where the form's type has one;
                // other forms give an empty text, so their entry reads "title|".
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(form.Text + "|" + (text == null ? "" : text.GetValue(form)));
                // A dialog with no queued answer is cancelled, so the test's call can still
                // return.
                if (answers.Count > 0)
                    answers.Dequeue()(form);
                else
                    form.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        // Lets the message loop run until the condition holds or the time is up.
        public static bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            // With the default 10000 ms, the condition is checked about every 10 ms for up to ten
            // seconds, with messages pumped in between so downloads and timers can finish. The
            // last check decides the result, so a condition that turns true right at the deadline
            // still counts.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return until();
        }

        // A new folder of small pictures, each a size of its own: 30x20, 40x30, ...
        public static string Pictures(params string[] names)
        {
            // The Guid in the name keeps each call's folder apart from the others and from earlier
            // runs.
            string folder = Path.Combine(Path.GetTempPath(), "ixrolin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Folders.Add(folder);
            for (int i = 0; i < names.Length; i++)
            {
                // Picture i is 30+10i by 20+10i and is filled with (40i % 256, 100, 200). The
                // first is 30x20 in (0, 100, 200), the second 40x30 in (40, 100, 200), the third
                // 50x40 in (80, 100, 200).
                using (Bitmap picture = new Bitmap(30 + i * 10, 20 + i * 10))
                {
                    using (Graphics g = Graphics.FromImage(picture))
                        g.Clear(Color.FromArgb(40 * i % 256, 100, 200));
                    string ext = Path.GetExtension(names[i]);
                    // The format follows the extension: .bmp and .jpg get their own formats and
                    // anything else is saved as PNG. An empty name list gives an empty folder.
                    picture.Save(Path.Combine(folder, names[i]), ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Png);
                }
            }
            return folder;
        }

        // A noisy 200x200 picture, photo.png in a new folder, that JPEG cannot squeeze much.
        public static string Photo()
        {
            string photo = Path.Combine(Pictures(), "photo.png");
            using (Bitmap noisy = new Bitmap(200, 200))
            {
                // A fixed seed makes the same picture on every run; green and blue follow x and y,
                // which stay below 200 and so within a colour channel's range.
                Random random = new Random(1);
                for (int x = 0; x < 200; x++)
                    for (int y = 0; y < 200; y++)
                        noisy.SetPixel(x, y, Color.FromArgb(random.Next(256), x, y));
                noisy.Save(photo, ImageFormat.Png);
            }
            return photo;
        }

        public static object Field(object target, string name)
        {
            // GetField does not return private fields declared on base types, so the search climbs
            // the type chain. A name found on no type throws a NullReferenceException once
            // BaseType gives null.
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null)
                    return field.GetValue(target);
            }
        }

        // Answers Mono's file dialog as a user would: a file type, a name, then Save or Open.
        public static Action<Form> FileDialog(FileDialog dialog, int filterIndex, string fileName)
        {
            // FilterIndex counts from one and the combo's SelectedIndex from zero, hence
            // filterIndex - 1. The controls are read from the FileDialog object, not from the form
            // passed in.
            return form =>
            {
                ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            };
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Only instance methods of the runtime type are searched; an exception thrown by the
            // method arrives wrapped in TargetInvocationException.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static void Click(object target, string handler)
        {
            // Event handlers take a sender and event arguments; here the sender is null and the
            // arguments are EventArgs.Empty.
            Call(target, handler, null, EventArgs.Empty);
        }

        // Types into a box and presses Enter as Mono delivers it: each character as WM_CHAR, then
        // Enter as WM_KEYDOWN and WM_CHAR, through the box's own WndProc and its autocompletion.
        public static void TypeAndEnter(ToolStripComboBox box, string text)
        {
            // The box is emptied first so that autocompletion sees only the typed characters.
            box.Text = "";
            foreach (char c in text + "\r")
            {
                // Only the appended '\r' gets the extra key-down message before its character.
                if (c == '\r')
                    Call(box.ComboBox, "WndProc", Message.Create(box.ComboBox.Handle, 0x0100, (IntPtr)(int)Keys.Return, IntPtr.Zero));
                Call(box.ComboBox, "WndProc", Message.Create(box.ComboBox.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
            }
        }
    }

    // A web server on 127.0.0.1 for the tests: answer(target) gives the body, or null for a 404.
    public sealed class TestServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port, which is read back into Port after
        /// Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Request targets in arrival order; they are locked because the server thread adds to them
        /// while a test may read them.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public readonly int Port;

        public TestServer(Func<string, byte[]> answer)
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Connections are served one at a time, each with a single reply, and then
                    // closed.
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        {
                            NetworkStream stream = client.GetStream();
                            StreamReader reader = new StreamReader(stream);
                            // The target is the second word of the request line: a path such as
                            // /pic.png, or the full URL when the client uses this server as its
                            // proxy.
                            string target = reader.ReadLine().Split(' ')[1];
                            // Headers are skipped up to the blank line that ends them; a request
                            // body is not read.
                            while (reader.ReadLine() != "") { }
                            lock (Requests)
                                Requests.Add(target);
                            byte[] body = answer(target);
                            // For example, a 5-byte body gives "HTTP/1.0 200 OK" with
                            // Content-Length: 5, while null gives a 404 with length 0 and no body.
                            byte[] head = Encoding.ASCII.GetBytes((body == null ? "HTTP/1.0 404 Not Found" : "HTTP/1.0 200 OK")
                                + "\r\nContent-Length: " + (body == null ? 0 : body.Length) + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            if (body != null)
                                stream.Write(body, 0, body.Length);
                        }
                    }
                }
                catch (SocketException) { }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    // What the build makes beside the exe, made beside the test host for the run; all is removed after.
    public sealed class Deployment : IDisposable
    {
        /// <summary>
        /// Made once before the first test of the viewer collection, through xUnit's collection
        /// fixture.
        /// </summary>
        public Deployment()
        {
            Directory.CreateDirectory(Path.Combine(Viewer.Home, "download"));
        }

        public void Dispose()
        {
            // File.Delete does nothing for a missing file, so files a run never made cause no
            // error.
            foreach (string name in new[] { "configuration.xml", "wallpaper.bmp", "version.xml" })
                File.Delete(Path.Combine(Viewer.Home, name));
            // Each folder in Gui.Folders is removed together with its contents, including files
            // that tests saved into it.
            Directory.Delete(Path.Combine(Viewer.Home, "download"), true);
            foreach (string folder in Gui.Folders)
                Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// xUnit runs the classes in this collection one after another, never in parallel, and shares
    /// one Deployment among them.
    /// </summary>
    [Xunit.CollectionDefinition("viewer")]
    public class ViewerCollection : Xunit.ICollectionFixture<Deployment>
    {
    }

    // The program as Program.Main starts it: configuration.xml beside the (test) host, then frmMain
    // with the argument.
    public sealed class Viewer : IDisposable
    {
        /// <summary>
        /// StartupPath is the test host's folder; configuration.xml and wallpaper.bmp are read
        /// there.
        /// </summary>
        public static readonly string Home = Application.StartupPath;
        public static readonly string Config = Path.Combine(Home, "configuration.xml");
        public readonly frmMain Form;

        public Viewer(string argument, params string[] settings)
        {
            WriteConfig(settings);
            Form = new frmMain(argument);
            // Showing the form and pumping once lets its load events run before the test looks at
            // it.
            Form.Show();
            Application.DoEvents();
        }

        // settings: "Path=value" pairs under IxroLinConfig, over the shipped defaults.
        public static void WriteConfig(params string[] settings)
        {
            // The base is the shipped configuration.xml in the test assembly's folder on every
            // call, so settings from an earlier test do not carry over.
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "configuration.xml"));
            foreach (string setting in settings)
            {
                // Splitting at the first '=' only lets a value contain '='. A path that is missing
                // from the file makes SelectSingleNode return null, and the assignment then
                // throws.
                string[] pair = setting.Split(new[] { '=' }, 2);
                doc.SelectSingleNode("IxroLinConfig/" + pair[0]).InnerText = pair[1];
            }
            doc.Save(Config);
        }

        public static string ReadConfig(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Config);
            // The file is read fresh on every call, so the value is what the program last saved.
            return doc.SelectSingleNode("IxroLinConfig/" + path).InnerText;
        }

        public string Label(string name)
        {
            // Gives the text of a status-bar or other ToolStripItem, found by its field name.
            return ((ToolStripItem)Gui.Field(Form, name)).Text;
        }

        public void Dispose()
        {
            // Close runs the form's closing handlers, and Dispose then frees the form and its
            // handle.
            Form.Close();
            Form.Dispose();
        }
    }
}
