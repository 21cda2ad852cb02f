using System;
using System.Windows.Forms;

namespace IxroLin
{
    static class Program
    {
        //Point d'entrée : le premier argument est le chemin ou l'URL de l'image à ouvrir
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain(args.Length > 0 ? args[0] : ""));
        }
    }
}
