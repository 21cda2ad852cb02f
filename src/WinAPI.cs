using System.Runtime.InteropServices;

namespace IxroLin
{
    public static class WinAPI
    {
        //SPI_SETDESKWALLPAPER (20) avec SPIF_SENDWININICHANGE (2) change le fond d'écran
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);
    }
}
