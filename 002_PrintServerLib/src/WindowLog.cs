/*
 * Writes a debug line, only when debug output is switched on, to the GlobalVars debug store and,
 * if it exists, to the debug window.
 */
using System.Windows.Forms;

namespace PrintServerLib
{
    public class WindowLog
    {
        public static void WiteLogToWindow(string txt)
        {
            if (!GlobalVars.SwWriteBebug)
                return;

            GlobalVars.WriteDebugTxt(txt);
            frmDebug frmDebug = frmDebug.Instance;
            if (frmDebug == null)
                return;

            frmDebug.addLogText(txt);
        }
    }
}
