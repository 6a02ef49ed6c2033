/*
 * A small enemy that chases its target in a zigzag and carries a Mind Spike spell. On its first
 * damaging contact with a Cat2 body it applies the explode buff set in its constructor and dies.
 * LoadContent registers assets, builds the body and attaches CollisionEventConfuse, and that
 * handler forwards area contacts to the BehaviorManager built in LoadBehaviors. SeparationEvent
 * drops bullet ids from recently_hit_by so a bullet that leaves can hit again.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

namespace Runers.Objects
{
	class Enemy_Jacklock : Enemy
	{
		int behavior_Chase;
		int spell_0_Spell_Maniacal_Jester_Mind_Spike;
		Vector2 direction = Vector2.One;

		public Enemy_Jacklock(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
		{
			this.name = "Jacklock";
			this.unique_object_id = 82;
			this.base_move_speed = 20;
			this.base_hp = 5;
			this.base_density = 1;
			this.damage = 1;
			this.body_size = 0.5f;

			// The buff added here is what the Cat2 branch of CollisionEventConfuse passes to the
			// player through ApplyBuffs with AppliesOnHit, just before the enemy dies.
			this.applies_on_hit.Add(new Runers.Objects.Buffs.Spell_Maniacal_Jester_Jacklock_Explode_Buff(this));
		}
		public override void LoadContent()
		{
			base.LoadContent();

			this.particle_die = this.screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jacklock_explode");

			this.s_hit_volume = 0.1f;
			this.s_attack_volume = 0.1f;
			this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_jackbox_hit");
			this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_jackbox_die");
			this.s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_confuse");

			this.texture_down = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/mindboss2/jester_jackbox" });
			utm.SetStandardAnimation(this.texture_down);
			this.on_hit_sound_function = OnHitSoundFunction1;
			this.update_direction_texture_function = UpdateDirectionTextureFunction1D;
			this.die_sound_function = DieSoundFunction1;
			this.collision_attack_sound_function = CollisionAttackSoundFunction1;
			this.collision_attack_funtion = this.CollisionAttackFunctionStandard;

			// The body must exist before the handler is attached on the next line; the handler
			// also returns false on its own when body is null.
			this.CreateStandardBody();

			this.body.OnCollision += CollisionEventConfuse;
		}
		/// <summary>
		/// The result is Farseer's contact decision: true keeps the physical contact and false
		/// cancels it. Branches are tested in order, so a body matching several takes the first.
		/// </summary>
		public bool CollisionEventConfuse(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
		{
			if (this.body == null)
			{
				return false;
			}

			//If the other object is a danger_area, then this activates the
			//object's damage_update function if this is the first time it's
			//colliding with the object. (Fire does damage this way)
			if (b.Body.CollisionCategories == Category.All ||
				b.Body.CollisionCategories == Category.Cat1 ||
				(b.Body.CollisionCategories == Category.Cat4 && this.body.CollisionCategories == Category.Cat4) ||
				(b.Body.CollisionCategories == Category.Cat10 || b.Body.CollisionCategories == Category.Cat13))
			{
				this.bm.CollisionEvent(b);
				return true;
			}
			//Else this checks if the enemy has run into his victim and if so
			//does damage to his victim. 
			else if (this.body.CollisionCategories == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2 ||
					(this.body.CollisionCategories == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4 ||
					b.Body.CollisionCategories == Category.Cat9))
			{
				if (this.destructible_eating && b.Body.CollisionCategories == Category.Cat9) //destructible
				{
					(b.Body.UserData as Destructible).Die();
					return false;
				}
				else if (this.IsBanished() || this.IsStunned() || (b.Body.UserData as Updatable).IsBiteProof() || this.active != ActiveState.Active)
				{
					return true;
				}

				// Only a Cat2 target triggers the attack; a Cat4 target falls through to the final
				// return false. Example: a Cat4 Jacklock touching a Cat2 player plays the attack
				// sound, applies its on-hit buffs, dies and keeps the contact.
				if (b.Body.CollisionCategories == Category.Cat2)
				{
					this.collision_attack_sound_function();
					uber_Misc.ApplyBuffs((b.Body.UserData as Player), this, BuffSourceList.AppliesOnHit);
					this.Die();
					return true;
				}
			}
			else if (b.Body.CollisionCategories == Category.Cat2 && this.body.CollisionCategories == Category.Cat2)
			{
				//do nothing.     
				return true;
			}
			else if (b.Body.CollisionCategories == Category.Cat3) //Bullet
			{
				//if this bullet is shot by the player, ignore collision
				if (((b.Body.UserData as Bullet).shooter_category == Category.Cat4))
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			return false;
		}
		
		public override void LoadBehaviors()
		{
			this.bm = new BehaviorManager();
			// AddBehavior and AddSpell return indices into the manager, kept in the two fields for
			// lookups such as the settings below.
			this.behavior_Chase = bm.AddBehavior();
			spell_0_Spell_Maniacal_Jester_Mind_Spike = bm.AddSpell(new Runers.Objects.Spells.Spell_Maniacal_Jester_Mind_Spike(this, false, -1), 1f, 1.6f, -1, -1, 0, 1F, null);

			this.bm.behaviors[behavior_Chase].title = "Chase";
			// Chase zigzags by 20 degrees and rechecks direction and target every 0.2 seconds
			// without turning to face the target.
			this.bm.behaviors[behavior_Chase].zigs = true;
			this.bm.behaviors[behavior_Chase].zig_degrees = 20;
			this.bm.behaviors[behavior_Chase].look_at_target = false;
			this.bm.behaviors[behavior_Chase].direction_check_cooldown = 0.2f;
			this.bm.behaviors[behavior_Chase].target_check_cooldown = 0.2f;


		}
		public override void SeparationEvent(Fixture a, Fixture b) 
		{
			// Both Cat3 and Cat11 bodies are cast to Bullet; removing the id lets that same bullet
			// damage this enemy again on a later contact.
			if (b.Body.CollisionCategories == Category.Cat3 ||
				b.Body.CollisionCategories == Category.Cat11)
			{
				this.recently_hit_by.Remove((b.Body.UserData as Bullet).unique_instance_id);
			}
		}
		/// <summary>
		/// Only ClearDropTable runs here, in place of the base drop setup.
		/// </summary>
		public override void InitDropTable()
		{
			this.ClearDropTable();
		}
	}
}
