/*
 * Finds the ANSI code page for the current keyboard layout. It reads the layout handle for the
 * calling thread, keeps its low word as the language id, builds a locale id from it and asks for
 * that locale's default code page as a number. KeyboardMessageEventArgs carries a single typed
 * character.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Runers.Utilities
{
	public class KeyboardMessageEventArgs : System.EventArgs
	{
		public char Character;

		public KeyboardMessageEventArgs() { }
	}

	/// <summary>Helper class to deal with different keyboards.</summary>
	public static class KeyboardHelper
	{
		const int LOCALE_IDEFAULTANSICODEPAGE = 0x00001004;
		const int LOCALE_RETURN_NUMBER = 0x20000000;
		const int SORT_DEFAULT = 0x0;

		[DllImport("kernel32.dll", SetLastError = true)]
		static extern int GetLocaleInfo(int locale, int lcType, out uint lpLCData, int cchData);

		[DllImport("user32.dll")]
		static extern IntPtr GetKeyboardLayout(uint idThread);

		static int LOWORD(IntPtr val)
		{
			return (int)val & 0xFFFF;
		}

		static int MAKELCID(int languageID, int sortID)
		{
			// The language goes in bits 0–15 and the sort in bits 16–19; with SORT_DEFAULT of 0,
			// the locale id equals the language id.
			return ((0xffff & languageID) | ((0x000f & sortID) << 16));
		}

		static int MAKELANGID(int primaryLang, int subLang)
		{
			return (int)(((ushort)(subLang) << 10) | (ushort)(primaryLang));
		}

        public static int GetInfo(out int langId)
        {
            IntPtr vt = GetKeyboardLayout(0);
            langId = LOWORD(vt);

            UInt32 defaultCodePage = 0;
            // LOCALE_RETURN_NUMBER makes the code page come back as a number in the 4-byte uint.
            // If nothing is written there, 0 is returned.
            GetLocaleInfo(MAKELCID(langId, SORT_DEFAULT), LOCALE_IDEFAULTANSICODEPAGE | LOCALE_RETURN_NUMBER, out defaultCodePage, System.Runtime.InteropServices.Marshal.SizeOf(defaultCodePage));

            return (int)defaultCodePage;
        }
    }
}
