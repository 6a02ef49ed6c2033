/*
 * An enemy that steals certain pickups in its room and then runs for a wall to leave with them.
 * Every half second Update scans the room for healthpacks, runes, combiner pickups and soul-rip
 * pickups, and switches to Grab, steering at the first match. Touching one in CollisionEvent
 * stores it in pickups and kills it in the world. When nothing is left to grab, it flees if it
 * holds loot and otherwise wanders; Flee picks a random wall spot and is set to lead into Escape,
 * whose departing callback removes the bandit. Dying instead puts every stolen pickup back into
 * the room at its position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Runers.ScreenSystem;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Bandit_Ace : Enemy
    {
        #region Particle
        /// <summary>
        /// Particle handles stay -1 until LoadContent registers them.
        /// </summary>
        int particle_escape = -1;
        int particle_poof = -1;
        #endregion

        #region Behaviors
        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadBehaviors; Update compares bm.current_behavior
        /// against these to decide transitions.
        /// </summary>
        int behavior_0_Wander;
        int behavior_1_Grab;
        int behavior_2_Flee;
        int behavior_3_Escape;
        #endregion

        #region Spells
        /// <summary>
        /// Spell indices returned by bm.AddSpell. Each behavior lists which of them it may cast,
        /// because LoadBehaviors sets spells_defined_per_behavior.
        /// </summary>
        int spell_0_Arrow;
        int spell_1_GaiasProtection;
        int spell_2_Pacifism;
        int spell_3_Shifting_Sands;
        #endregion

        //special
        List<Pickup> pickups;
        /// <summary>
        /// Game time of the last pickup scan; Update rescans only once 0.5 has passed since this
        /// value.
        /// </summary>
        TimeSpan last_pickup_check = TimeSpan.Zero;

        /// <summary>
        /// Sets stats only; textures, sounds and the physics body are created later in LoadContent.
        /// </summary>
        public Enemy_Bandit_Ace(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryBanditAceName;

            unique_object_id = 89;
            base_move_speed = 30;//30 normal
            base_hp = 21;
            base_density = 1.0f;
            body_size = 0.55f;
            xp = 7;
            entity_type = EntityType.Humanoid;
            // Holds stolen pickups. CollisionEvent fills it and Die re-releases it, so it must
            // exist before either can run.
            pickups = new List<Pickup>();
            shadow_size = Enemy.ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 12);
        }

        /// <summary>
        /// Registers effects and sounds, then builds the directional animations from one shared
        /// sheet, with each Point array picking the frames for one direction. The cast-up animation
        /// uses the same frames as walking up. Finally it hooks the base class's sound and texture
        /// callbacks and creates the body and light.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_escape = screen_source.RegisterPEMParticle("particles/non_spell_xml/teleport_charge");
            particle_poof = screen_source.RegisterPEMParticle("particles/generic/medium_smoke");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.4f;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            #region Cast Animations
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;
            #endregion

            #region Hurt Animations
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16, 18),
                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_right, 10);
            #endregion

            // Walking down is the default animation when no other is active.
            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(1.1f);

            // Callbacks the Enemy base invokes on hit, death, casting and direction changes.
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction3;

            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 0.5f, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Once removed or bodiless the bandit can no longer steal, and the collision reports
            // false instead of reaching the base handler.
            if ((base.remove_me == true) || (this.body == null))
            {
                return false;
            }

            switch (b.Body.CollisionCategories)
            {
                case FarseerPhysics.Dynamics.Category.Cat5: //pickups
                    // `as` yields null for anything in Cat5 that is not a Pickup, which the next
                    // check skips.
                    Pickup p = b.Body.UserData as Pickup;
                    if (p != null)
                    {
                        // Must list the same four types as the filter in Update. If they differ,
                        // Update steers toward items this never takes, or never targets items this
                        // would take.
                        if ((p is Healthpack) || (p is Rune) || (p is CombinerPickup) || (p is Trait_Soul_Rip_Pickup))
                        {
                            CreateStatusText(GameText.StatusStolen, Color.Yellow, Color.Lime);
                            p.GrabSoundAndText(this);
                            pickups.Add(p);
                            // The same Pickup object is kept in the list after Die; the bandit's
                            // Die later clears its remove_me and re-adds it to the world.
                            p.Die();
                        }
                    }
                    break;

                default:
                    break;
            }

            // The base handler still runs for every category, pickups included, and its result is
            // returned.
            return base.CollisionEvent(a, b, c);
        }

        /// <summary>
        /// Builds four behaviors and four spells. Wander may cast only arrows, Grab casts Gaia's
        /// Protection and Pacifism, Flee casts Gaia's Protection and Shifting Sands, and Escape
        /// cannot shoot or move. Update drives the switches into Grab, Flee and Wander; Flee's
        /// move-to-point setting leads into Escape.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_0_Wander = bm.AddBehavior();
            behavior_1_Grab = bm.AddBehavior();
            behavior_2_Flee = bm.AddBehavior();
            behavior_3_Escape = bm.AddBehavior();

            spell_0_Arrow = bm.AddSpell(new Spells.Spell_Arrow(this, false, -1), 1, 0, -1, -1, 0.0f, 1.0f, null);
            spell_1_GaiasProtection = bm.AddSpell(new Spells.Spell_GaiasProtection(this, false, -1), 1, 5, -1, -1, 0.0f, 1.0f, null);
            spell_2_Pacifism = bm.AddSpell(new Spells.Spell_Pacifism(this, false, -1), 1, 5, -1, 5, 0.0f, 1.0f, null);
            spell_3_Shifting_Sands = bm.AddSpell(new Spells.Spell_Shifting_Sands(this, false, -1), 1, 5, -1, -1, 0.0f, 1.0f, null);
            bm.spells_defined_per_behavior = true;

            bm.behaviors[behavior_0_Wander].title = "Wander";
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_0_Arrow);
            bm.behaviors[behavior_0_Wander].look_at_target = true;
            bm.behaviors[behavior_0_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
            // Wander keeps the bandit about 20 from its target and strafes once there.
            bm.behaviors[behavior_0_Wander].preferred_distance = 20;

            bm.behaviors[behavior_1_Grab].title = "Grab";
            bm.behaviors[behavior_1_Grab].can_shoot_spells.Add(spell_1_GaiasProtection);
            bm.behaviors[behavior_1_Grab].can_shoot_spells.Add(spell_2_Pacifism);
            bm.behaviors[behavior_1_Grab].look_at_target = true;
            bm.behaviors[behavior_1_Grab].new_target_closest_hostile = true;
            // A near-zero preferred distance lets Grab walk right onto the pickup. Update rewrites
            // its move_to_point each scan.
            bm.behaviors[behavior_1_Grab].preferred_distance = 0.1f;

            bm.behaviors[behavior_2_Flee].title = "Flee";
            bm.behaviors[behavior_2_Flee].can_shoot_spells.Add(spell_1_GaiasProtection);
            bm.behaviors[behavior_2_Flee].can_shoot_spells.Add(spell_3_Shifting_Sands);
            bm.behaviors[behavior_2_Flee].look_at_target = true;
            bm.behaviors[behavior_2_Flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_2_Flee].moves_regarding_target = true;
            // On entering Flee, FleeCallback picks the wall spot. Getting within 0.4 of it is set
            // to switch to Escape.
            bm.behaviors[behavior_2_Flee].arriving_callback = FleeCallback;
            bm.behaviors[behavior_2_Flee].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_2_Flee].move_to_point_reached_next_behavior = behavior_3_Escape;

            bm.behaviors[behavior_3_Escape].title = "Escape";
            bm.behaviors[behavior_3_Escape].look_speed = 0;
            bm.behaviors[behavior_3_Escape].can_shoot = false;
            bm.behaviors[behavior_3_Escape].can_move = false;
            bm.behaviors[behavior_3_Escape].departing_callback = Escaped;
            // Escape has an ends_at_time of 7, and Update emits the escape particle every frame
            // during it. Escaped runs when it departs.
            bm.behaviors[behavior_3_Escape].ends_at_time = 7;

            // Arrows recover with a cooldown modifier of 0.85.
            bm.spells[spell_0_Arrow].spell.base_cooldown_modifier = 0.85f;
        }

        void FleeCallback(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomSpotOnWall(-1, 0.5f);
        }

        /// <summary>
        /// Unlike Die, this never re-adds stolen pickups, so they leave with the bandit. Setting
        /// remove_me stops further stealing in CollisionEvent and scanning in Update, and makes a
        /// later Die call do nothing.
        /// </summary>
        void Escaped(Behavior b)
        {
            screen_source.TriggerPEMParticle(particle_poof, this.MyPositionInPixels);
            DumpSpells();
            CleanBody();
            remove_me = true;
        }

        /// <summary>
        /// Weighted entries; a champion gets five more entries added to the same table, on top of
        /// the base three.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            if (is_champion == true)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Die(Hittable killer = null)
        {
            // The guard stops the loot from being re-dropped for a bandit that already escaped.
            if (remove_me == false)
            {
                base.Die(killer);

                foreach (Pickup p in pickups)
                {
                    // p.Die in CollisionEvent left remove_me set, so it is cleared before the
                    // pickup is given a new body and put back in the world.
                    p.remove_me = false;
                    p.CreatePhysicalObject(this.BodyOrLastPosition);
                    screen_source.objects.Add(p);
                }
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me && (this.body != null))
            {
                // Emits the escape particle every frame while the bandit waits out the Escape
                // timer.
                if (this.bm.current_behavior == behavior_3_Escape)
                    screen_source.TriggerPEMParticle(particle_escape, MyPositionInPixels);

                // Throttles the room scan to once per 0.5 of game time, since it walks every
                // pickup in the room.
                if (uber_Misc.has_time_expired(0.5f, last_pickup_check, time))
                {
                    last_pickup_check = time.gameTime;

                    List<Updatable> list = screen_source.current_room.GetAllObjects(Runers.Utilities.UpdatableType.Pickup);

                    List<Updatable> p = list.FindAll((Updatable pp) => { return (pp is Healthpack) || (pp is Rune) || (pp is CombinerPickup) || (pp is Trait_Soul_Rip_Pickup); });

                    if (p.Count > 0)
                    {
                        // Only the first match in the room's list order is targeted. The `as`
                        // check guards entries that pass the filter but are not Pickup objects.
                        Pickup temp = p[0] as Pickup;

                        if (temp != null)
                        {
                            // Re-entering Grab is skipped so the behavior is not restarted each
                            // scan, and Escape is never interrupted. The target point below is
                            // still refreshed every scan, so it follows whichever pickup is now
                            // first.
                            if ((bm.current_behavior != behavior_1_Grab) && (bm.current_behavior != behavior_3_Escape))
                            {
                                bm.SetBehavior(behavior_1_Grab);
                            }

                            bm.behaviors[behavior_1_Grab].move_to_point = temp.body.Position;
                        }
                    }
                    else
                    {
                        // The bandit only leaves Grab when the room has none of the four types
                        // left. For example, after stealing two runes it switches to Flee; if the
                        // player picked them up first, pickups is empty and it goes back to
                        // Wander. A new pickup appearing during Wander or Flee pulls it back into
                        // Grab.
                        if (bm.current_behavior == behavior_1_Grab)
                        {
                            if (this.pickups.Count > 0)
                            {
                                this.bm.SetBehavior(behavior_2_Flee);
                            }
                            else
                            {
                                bm.SetBehavior(behavior_0_Wander);
                            }
                        }
                    }
                }
            }
        }
    }
}
