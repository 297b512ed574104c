using System;
using System.Threading;

namespace w_panel_opr
{
    /// <summary>
    /// Beeps for the operator's warnings. Hides System.Windows.Forms.Message inside this namespace.
    /// A frequency of 0 is a pause; a machine with no speaker stays silent.
    /// </summary>
    public static class Message
    {
        public static void Beep(int frequency, int milliseconds)
        {
            if (frequency == 0)
            {
                Thread.Sleep(milliseconds);
                return;
            }
            try
            {
                Console.Beep(frequency, milliseconds);
            }
            catch
            {
                Thread.Sleep(milliseconds);
            }
        }
    }
}
