/*
 * Fills the shared master spell, bullet, buff and buff-placer lists by padding them with empty
 * slots and then applying defaults, and counts the defined and the discovered spells. The counters
 * walk whatever slots the spell list holds at the moment they run.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Enums = Runers.Utilities.Enums;
using Runers.Objects;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Windows;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using FarseerPhysics;
using Krypton;
using Krypton.Lights;

namespace Runers.Utilities {
	public partial class SpellBulletLibrary{
		public static void InitializeSpellBulletLibrary() {
			// These locals refer to the same List objects as MasterSpellObject, so the Add calls
			// below grow the shared lists.
			List<SpellData> custom_spell_list = MasterSpellObject.master_spell_list;
			List<BulletData> custom_bullet_list = MasterSpellObject.master_bullet_list;
			List<BuffData> custom_buff_list = MasterSpellObject.master_buff_list;
			List<BuffPlacerData> custom_buff_placer_list = MasterSpellObject.master_buff_placer_list;
			// Pads all four master lists to 520 null slots (the spell classes use ids up to 512) so
			// defaults can assign by index with
			// list[i] = ... instead of Add. Calling this twice appends another 520 slots to each
			// list.
			for(int i = 0; i < 520; i++) {
				custom_spell_list.Add(null);
				custom_bullet_list.Add(null);
				custom_buff_list.Add(null);
				custom_buff_placer_list.Add(null);
			}

			// Runs after the padding loop, because assigning to a List index at or past its Count
			// throws.
			SpellBulletLibraryDefaults();
		}

		/// <summary>
		/// Skips null slots and entries whose rune1 is none, then keeps only discovered spells; for
		/// example, three defined spells with two discovered gives 2.
		/// </summary>
		public static int CountCompleted() {
			int count = 0;
			for(int i = 0; i < MasterSpellObject.master_spell_list.Count; i++) {
				if(MasterSpellObject.master_spell_list[i] != null && MasterSpellObject.master_spell_list[i].rune1 != Enums.Runes.none && MasterSpellObject.master_spell_list[i].discovered == true) {
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Uses the same filter without the discovered check, so CountCompleted never exceeds this
		/// value.
		/// </summary>
		public static int CountTotal() {
			int count = 0;
			for(int i = 0; i < MasterSpellObject.master_spell_list.Count; i++) {
				if(MasterSpellObject.master_spell_list[i] != null && MasterSpellObject.master_spell_list[i].rune1 != Enums.Runes.none) {
					count++;
				}
			}
			return count;
		}
	}
}
