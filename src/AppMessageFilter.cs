/*
 * Intercepts key presses in the application's message loop before the focused control receives
 * them, and turns them into commands on the main window. The filter keeps the main form passed to
 * its constructor and calls its public methods and menu handlers directly, passing a null sender
 * and null arguments. Returning true swallows the key, and false lets normal processing continue.
 */
using System.Windows.Forms;

namespace IxroLin
{
    //Raccourcis clavier de la fenêtre principale, vus avant le contrôle qui a le focus
    public class AppMessageFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private frmMain main;

        public AppMessageFilter(frmMain form)
        {
            main = form;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Only WM_KEYDOWN is examined, so key-up and every other message pass through
            // untouched.
            if (m.Msg != WM_KEYDOWN)
                return false;

            //Seulement les contrôles de la fenêtre principale ; les boîtes de saisie gardent leurs touches
            Control target = Control.FromHandle(m.HWnd);
            if (target == null || target.FindForm() != main)
                return false;
            // Walks up the parent chain, so a key typed in a combo box, or in any control nested
            // inside one, keeps its normal behaviour.
            for (Control c = target; c != null; c = c.Parent)
            {
                if (c is ComboBox)
                    return false;
            }

            // WParam carries the virtual-key code, and masking it with KeyCode keeps only the key
            // part of the value.
            switch ((Keys)(int)m.WParam & Keys.KeyCode)
            {
                case Keys.Escape:
                    // Escape is consumed only while the main form has no border; otherwise it
                    // reaches the focused control as usual.
                    if (main.FormBorderStyle != FormBorderStyle.None)
                        return false;
                    main.ToggleFullScreen();
                    break;
                case Keys.Next: main.LoadNextPic();
                    break;
                case Keys.Prior: main.LoadPreviousPic();
                    break;
                case Keys.Add: main.zoomInToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Subtract: main.zoomOutToolStripMenuItem_Click(null, null);
                    break;
                case Keys.Space: main.PlaySlideshow(false);
                    break;
                case Keys.P: main.propertiesToolStripMenuItem_Click(null, null);
                    break;
                case Keys.A: main.aboutToolStripMenuItem_Click(null, null);
                    break;
                case Keys.B: main.batchConversionToolStripMenuItem_Click_1(null, null);
                    break;
                case Keys.NumPad0: main.normalSizeToolStripMenuItem_Click(null, null);
                    break;
                case Keys.NumPad1: main.stretchToWindowToolStripMenuItem_Click(null, null);
                    break;
                case Keys.NumPad2: main.fitToWindowToolStripMenuItem_Click(null, null);
                    break;
                case Keys.NumPad3: main.alwaysStretchToolStripMenuItem_Click(null, null);
                    break;
                default:
                    return false;
            }
            // Reached only after a handled key, which is then swallowed.
            return true;
        }
    }
}
