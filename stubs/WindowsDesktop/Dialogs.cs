// Stand-in for the Windows desktop dialogs the game calls (WinForms MessageBox, Visual Basic
// InputBox and MsgBox): each writes its text on the terminal and reads the answer from standard
// input. No answer (end of input) counts as Cancel, or "" for InputBox, as the real dialogs give
// on cancel.
using System;

namespace System.Windows.Forms
{
    public enum MessageBoxButtons
    {
        OK,
        OKCancel,
    }

    public enum DialogResult
    {
        None,
        OK,
        Cancel,
    }

    public static class MessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            Console.WriteLine("[" + caption + "] " + text);
            if (buttons == MessageBoxButtons.OK)
            {
                return DialogResult.OK;
            }
            Console.Write("OK or Cancel? [o/c] ");
            Console.Out.Flush();
            string answer = Console.ReadLine();
            if (answer != null && answer.Trim().StartsWith("o", StringComparison.OrdinalIgnoreCase))
            {
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
    }
}

namespace Microsoft.VisualBasic
{
    [Flags]
    public enum MsgBoxStyle
    {
        OkOnly = 0,
        Information = 64,
    }

    public enum MsgBoxResult
    {
        Ok = 1,
        Cancel = 2,
    }

    public static class Interaction
    {
        /// <summary>
        /// Asks for a line of text. An empty line keeps DefaultResponse (the prefilled text, as
        /// pressing OK does); end of input is Cancel and gives "".
        /// </summary>
        public static string InputBox(string Prompt, string Title = "", string DefaultResponse = "", int XPos = -1, int YPos = -1)
        {
            Console.WriteLine("[" + Title + "] " + Prompt);
            Console.Write("> ");
            Console.Out.Flush();
            string answer = Console.ReadLine();
            if (answer == null)
            {
                return "";
            }
            return answer.Length == 0 ? DefaultResponse : answer;
        }

        /// <summary>A message with only an OK button: written out, and answered OK.</summary>
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            Console.WriteLine((Title != null ? "[" + Title + "] " : "") + Prompt);
            Console.Out.Flush();
            return MsgBoxResult.Ok;
        }
    }
}
