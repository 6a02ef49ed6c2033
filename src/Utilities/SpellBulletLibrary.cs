/*
 * Adds a single buff duration constant to the partial SpellBulletLibrary class.
 */
#region Using Statements
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Krypton;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Runers.Utilities {
	public partial class SpellBulletLibrary {
		/// <summary>
		/// Because this is const, its value is copied into each caller at compile time, so any
		/// assembly that reads it must be recompiled after a change.
		/// </summary>
		public const float BUFFPLACER_BUFF_DURATION = 0.11f;
	}
}
