// Stand-in for WPF's System.Windows.Clipboard: the text clipboard of SDL2 (libSDL2-2.0.so.0, the
// library MonoGame itself loads), which reaches the desktop's clipboard.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Windows
{
    public static class DataFormats
    {
        public static readonly string Text = "Text";
    }

    public interface IDataObject
    {
        object GetData(string format);
        bool GetDataPresent(string format);
    }

    public static class Clipboard
    {
        private const string SDL = "libSDL2-2.0.so.0";

        [DllImport(SDL)]
        private static extern int SDL_SetClipboardText(byte[] text);

        [DllImport(SDL)]
        private static extern IntPtr SDL_GetClipboardText();

        [DllImport(SDL)]
        private static extern void SDL_free(IntPtr memory);

        public static void SetText(string text)
        {
            // Null text becomes only the terminator and empties the clipboard, while WPF's SetText
            // throws ArgumentNullException.
            SDL_SetClipboardText(Encoding.UTF8.GetBytes(text + "\0"));
        }

        /// <summary>The clipboard's text, or "" when it holds none.</summary>
        private static string GetText()
        {
            IntPtr p = SDL_GetClipboardText();
            if (p == IntPtr.Zero)
            {
                return "";
            }
            string text = Marshal.PtrToStringUTF8(p);
            SDL_free(p);
            return text;
        }

        /// <summary>A snapshot of the clipboard as it is now.</summary>
        public static IDataObject GetDataObject()
        {
            return new TextData(GetText());
        }

        public static object GetData(string format)
        {
            return GetDataObject().GetData(format);
        }

        private class TextData : IDataObject
        {
            private readonly string text;

            public TextData(string text)
            {
                this.text = text;
            }

            public bool GetDataPresent(string format)
            {
                // Only the exact name Text counts, while WPF also answers for other text formats
                // such as UnicodeText.
                return format == DataFormats.Text && text.Length > 0;
            }

            public object GetData(string format)
            {
                return GetDataPresent(format) ? text : null;
            }
        }
    }
}
