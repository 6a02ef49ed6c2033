/*
 * Defines the mud golem enemy and ties it to its mud hazards. It loads golem sounds, a
 * four-direction animation set scaled by 1.4 and a white light, and its one wander behavior keeps
 * a preferred distance of 6 while casting Spell_MudSlide. Every 0.1 interval, Update finds buff
 * placers made by this golem's own MudSlide spell and sets their duration back to 7. On death the
 * golem leaves a Hazard_Mud_Golem_Mud at its position, and champions get a larger drop table.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects {
    class Enemy_Mud_Golem : Enemy {
        /// <summary>
        /// Indices returned by bm; Update uses Spell_0_MudSlide to find the spell instance whose
        /// buff placers are refreshed.
        /// </summary>
        int behavior_0_Wander;
        int Spell_0_MudSlide;
        /// <summary>
        /// Time of the last buff placer scan, used for the 0.1 throttle in Update.
        /// </summary>
        TimeSpan last_bp_time = TimeSpan.Zero;

        public Enemy_Mud_Golem(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override){
            this.name = GameText.BeastiaryLibraryMudGolemName;
            this.unique_object_id = 60;
            this.base_move_speed = 18f;
            this.base_hp = 30f;
            this.base_density = 1.5f;
            this.body_size = 0.8f;
            this.xp = 7f;
            this.entity_type = EntityType.Earthen;
            this.base_bullet_duration = 1.45f;
        }

        public override void LoadContent() {
            base.LoadContent();
            this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/enemy_die"); 
            // The spell list is created anew on each load, replacing any earlier one.
            this.spells = new List<Spell> ();
            // Three die and three hurt sounds are registered here and hooked to the die and hit
            // sound functions set further down.
            this.s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/die1");
            this.s_die2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/die2");
            this.s_die3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/die3");
            this.s_die_volume = 0.4f;
            this.s_hit1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/hurt1");
            this.s_hit2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/hurt2");
            this.s_hit3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/golem/hurt3");
            this.s_hit_volume = 0.4f;

            // Walking rows cycle frames 0, 1, 2, 1 and use the Reverse loop behavior at speed
            // 0.35, tied to movement; every animation shares one sheet, frame size and origin.
            this.texture_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 2),
				new Point(1, 2),
				new Point(2, 2),
				new Point(1, 2)
			});
			this.utm.SetSpeed(this.texture_left, 0.35f);
			this.utm.animations[this.texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_left].use_movement_multiplier = true;

			this.texture_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 4),
				new Point(1, 4),
				new Point(2, 4),
				new Point(1, 4)
			});
			this.utm.SetSpeed(this.texture_up, 0.35f);
			this.utm.animations[this.texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_up].use_movement_multiplier = true;

			this.texture_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 1),
				new Point(1, 1),
				new Point(2, 1),
				new Point(1, 1)
			});
			this.utm.SetSpeed(this.texture_down, 0.35f);
			this.utm.animations[this.texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_down].use_movement_multiplier = true;

			this.texture_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 3),
				new Point(1, 3),
				new Point(2, 3),
				new Point(1, 3)
			});
			this.utm.SetSpeed(this.texture_right, 0.35f);
			this.utm.animations[this.texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_right].use_movement_multiplier = true;

			// Hurt and cast poses are single frames held with pauses of 10 and 20.
			this.texture_hurt_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(1, 5)
			});
			this.utm.SetPause(this.texture_hurt_left, 10);

			this.texture_hurt_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(3, 5)
			});
			this.utm.SetPause(this.texture_hurt_up, 10);

			this.texture_hurt_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 5)
			});
			this.utm.SetPause(this.texture_hurt_down, 10);

			this.texture_hurt_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(2, 5)
			});
			this.utm.SetPause(this.texture_hurt_right, 10);

			this.texture_cast_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(3, 6)
			});
			this.utm.SetPause(this.texture_cast_up, 20);

            this.texture_cast_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(2, 6)
			});
			this.utm.SetPause(this.texture_cast_right, 20);

			this.texture_cast_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(0, 6)
			});
			this.utm.SetPause(this.texture_cast_down, 20);

			this.texture_cast_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/golem/golem", 28, 0, 54, 0, 4, 23, new Vector2(14f, 34f), new[]{
				new Point(1, 6)
			});
			this.utm.SetPause(this.texture_cast_left, 20);

			this.utm.SetStandardAnimation(this.texture_down);
            // Called after all twelve animations are registered, so each of them exists when the
            // 1.4 scale is set.
            this.utm.SetScaleAll(1.4f);

			this.on_hit_sound_function = OnHitSoundFunction3;
			this.on_hit_texture_function = OnHitTextureFunction4D;
			this.spell_cast_texture_function = SpellCastTextureFunction4D;
			this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
			this.die_sound_function = DieSoundFunction3;

			this.CreateStandardBody();
			this.LoadLight(this.screen_source, this.screen_source.mLightTexture, 20f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
		}

		public override void LoadBehaviors() {
            this.bm = new BehaviorManager ();
            this.behavior_0_Wander = this.bm.AddBehavior ();
            // MudSlide is added with no cast callback, so a cast changes nothing on the golem
            // itself.
            this.Spell_0_MudSlide = this.bm.AddSpell(new Spells.Spell_MudSlide(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            this.bm.behaviors[this.behavior_0_Wander].preferred_distance = 6f;
		}

        public override void InitDropTable() {
            // Clearing first means that a second call rebuilds the table instead of adding
            // duplicate entries.
            this.ClearDropTable();
            // Every golem gets two rune entries and a health pack entry; champions add a combiner,
            // two more rune entries and a second health pack entry on top.
            this.drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(7f, DropTable.DropHealthpack);

            if(this.is_champion == true) {
                this.drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                this.drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                this.drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                this.drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }


        public override void Die(Hittable killer = null) {
            // remove_me guards against a second Die, which would otherwise place a second mud
            // hazard.
            if(this.remove_me != true) {
                // The hazard is built from this.body.Position, then finalized and added to the
                // screen's objects, all before base.Die runs.
                var g = new Hazard_Mud_Golem_Mud(this.screen_source, this.body.Position, -1, null);
                g.FinalizeSetup();
                this.screen_source.objects.Add(g);

                base.Die(killer);
            }
        }

        public override void Update(RunersTime time) {
            base.Update(time);

            // The scan runs at most once per 0.1 interval, tracked by last_bp_time.
            if (uber_Misc.has_time_expired(0.1f, last_bp_time, time)) {
                this.last_bp_time = time.gameTime;
                // Only Buffplacer objects in the current room are checked; the as-cast and the
                // null checks skip anything that is not a BuffPlacer or has no spell source.
                var objs = this.screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer);
                foreach (var i in objs) {
                    var bbp = i as BuffPlacer;
                    if (bbp != null) {
                        // A placer belongs to this golem when its spell's unique_instance_id
                        // matches the golem's own MudSlide instance, so mud from other golems is
                        // left alone.
                        if (bbp.spell_source != null && bbp.spell_source.unique_instance_id == this.bm.spells[this.Spell_0_MudSlide].spell.unique_instance_id) {
                            // The duration is set again on every scan, so while the golem updates,
                            // a placer whose duration has dropped to 2 is set back to 7 at the
                            // next scan.
                            bbp.duration = 7f;
                        }
                    }
                }
            }
        }
    }
}
