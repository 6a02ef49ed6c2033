/*
 * Stationary destructible summoned by a spell. Its hit points come from the summoning spell's
 * component 0, and it uses a static circle body in Cat9. A behavior manager aims its spell at the
 * closest hostile relative to the caster's affiliation, and the guardian dies ten seconds after
 * spawning. Update runs the base update, then the behaviors, then the expiry check, then updates
 * each of its spells by hand.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using UberLibrary;

using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
	class Summon_FinalBoss_AmethystGuardian : Destructible
	{
		/// <summary>
		/// The caster of the summoning spell, which Spell_FinalBoss_AmethystGuardiansPower reads to
		/// copy its collision categories.
		/// </summary>
		public Updatable owner;

		private TimeSpan spawn_time = TimeSpan.Zero;

		public Summon_FinalBoss_AmethystGuardian(Spell source, Vector2 position, int unique_id_override) :
			base(unique_id_override)
		{
			buffs = new List<Buff>();

			owner = source.owner;
			name = GameText.SpellAmethystGuardianName;
			unique_object_id = 22;

			screen_source = source.screen_source;
			spell_source = source;

			// Records spawn time so Update can end the summon after 10 s.
			spawn_time = screen_source.time.gameTime;

			death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

			texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/amethyst_guardian", 64, 0, 80, 0, 4, 10, new Vector2(32, 43), new Point[] { new Point(0, 0) });
			utm.SetScaleAll(0.6f);
			utm.SetStandardAnimation(texture_idle);

			s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
			s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
			s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
			s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
			s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
			s_die_volume = 0.17f;

			s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
			s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
			s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
			s_hit_volume = 0.09f;

			on_hit_sound_function = OnHitSoundFunction3;

			base_density = 1.0f;

			// Current and max hp both start at the value of the spell's component 0.
			base_hp = GetComponent(spell_source, 0);
			current_hp = base_hp;
			max_hp = current_hp;

			body = BodyFactory.CreateCircle(screen_source.World, 0.5f, 1.0f);
			// Static and fixed-rotation, so the guardian cannot be pushed or turned by contacts.
			body.IsStatic = true;
			body.FixedRotation = true;
			body.Position = position;
			body.OnCollision += CollisionEvent;

			// Cat9 is the category that the guardian's own bullets skip, so guardians do not block
			// those shots.
			body.CollisionCategories = Category.Cat9;
			body.UserData = this;

			// Called last, after the body and spell_source are set, because the behaviors read
			// spell_source.owner.
			LoadBehaviors();
		}

		public override void LoadBehaviors()
		{
			bm = new BehaviorManager();
			bm.AddBehavior();
			bm.behaviors[0].new_target_closest_hostile = true;
			// Overrides affiliation with the caster's type, so "hostile" means hostile to the
			// caster and not to the guardian.
			bm.behaviors[0].new_target_override_affiliation = spell_source.owner.updatable_type;
			bm.behaviors[0].can_move = false;
			bm.AddSpell(new Spells.Spell_FinalBoss_AmethystGuardiansPower(this, false, -1), 1.0f);

			bm.FinishInit(this);
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			bm.ApplyBehaviors(time);

			// Dies with no killer once 10 s have passed since spawn.
			if (uber_Misc.has_time_expired(10.0f, spawn_time, time))
				Die(null);

			// The spells are updated here by hand, after the behaviors have run.
			for (int i = 0; i < bm.spells.Count; i++)
				bm.spells[i].spell.Update(time);
		}

		/// <summary>
		/// Returns a fixed cooldown of 1.0.
		/// </summary>
		public override float GetCurrentCooldown()
		{
			return 1.0f;
		}
	}
}
