/*
 * Makes an enemy that hunts item pickups in its room, steals them by touching them, and then tries
 * to leave the room with them. Update rescans the room every half second and drives the behavior
 * manager: Grab while any stealable pickup exists, then Flee to a random wall spot if it holds
 * loot (Wander if it holds none), and finally Escape, which stands still and, on leaving, removes
 * the bandit without a death. Stolen pickups are kept in a list. Die puts them back into the
 * world, but the escape path does not, so the loot is lost if the bandit gets away.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

using Runers.Objects.Spells;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Bandit_King : Enemy
    {
        /// <summary>
        /// Particle handles from RegisterPEMParticle; they stay -1 until LoadContent registers
        /// them.
        /// </summary>
        int particle_escape = -1;
        int particle_poof = -1;

        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadBehaviors; Update compares bm.current_behavior
        /// against them to decide each transition.
        /// </summary>
        int behavior_0_Wander;
        int behavior_1_Grab;
        int behavior_2_Flee;
        int behavior_3_Escape;

        /// <summary>
        /// Slot indices returned by bm.AddSpell. Teleport is added after Entropic_Teleport, so the
        /// digits in these names are not slot positions; always use the stored values.
        /// </summary>
        int spell_0_Arrow;
        int spell_1_Teleport;
        int spell_2_Entropic_Teleport;
        int spell_3_Wind_Aura;
        
        /// <summary>
        /// Game time of the last room scan for pickups; Update rescans only after 0.5 seconds have
        /// passed since it.
        /// </summary>
        TimeSpan last_pickup_check = TimeSpan.Zero;

        /// <summary>
        /// Pickups stolen so far. Each one is killed in the world when taken and revived at the
        /// bandit's position in Die.
        /// </summary>
        List<Pickup> pickups;

        /// <summary>
        /// Sets stats only; animations, body and light are set up in LoadContent, and behaviors in
        /// LoadBehaviors.
        /// </summary>
        public Enemy_Bandit_King(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryBanditKingName;
            unique_object_id = 90;
            base_move_speed = 30f;
            base_hp = 26f;
            base_density = 1f;
            body_size = 0.6f;
            xp = 7f;
            entity_type = EntityType.Humanoid;

            // Created here so CollisionEvent and Die can use it before anything is stolen; while
            // it is empty, Die brings back nothing extra.
            pickups = new List<Pickup>();

            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0f, 12f);
        }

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

            // Every animation cuts 32-pixel frames from the same bandit sheet and each Point picks
            // one frame: walking rows are down 1, left 2, right 3 and up 4, and casting uses rows
            // 5 to 7.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4), });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;
            
            // Casting upward reuses the walking-up frames of row 4; the other three cast
            // directions have their own rows.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4), });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;
            
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7), });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;
            
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5), });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;
            
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6), });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;
            
            // Hurt poses are single frames on row 8, one column per direction, each held with a
            // pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_left, 10);
            
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);
            
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);
            
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bandit/bandit", 32, 0, 32, 0, 4, 10, new Vector2(16f, 18f), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_right, 10);


            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(1.2f);


            // Hooks the shared Enemy helpers for three-sound hits and deaths and four-direction
            // textures, matching the three sounds of each kind and the four direction sets
            // registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.White);

           
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Ignores contacts once the bandit is flagged for removal or has no body, and reports
            // no collision.
            if (remove_me || body == null)
            {
                return false;
            }
            // Only Cat5 bodies are checked, and the UserData cast filters out anything that is not
            // a Pickup.
            if (b.Body.CollisionCategories == Category.Cat5)//pickup
            {
                Pickup pickup = b.Body.UserData as Pickup;
                if (pickup != null)
                {
                    // Steals only these four types, the same set Update searches for; other
                    // pickups go straight to the base handler.
                    if (pickup is Healthpack || pickup is Rune || pickup is CombinerPickup || pickup is Trait_Soul_Rip_Pickup)
                    {
                        CreateStatusText(GameText.StatusStolen, Color.Yellow, Color.Lime);
                        pickup.GrabSoundAndText(this);
                        // Added before pickup.Die so the object stays referenced and Die can
                        // revive it later.
                        pickups.Add(pickup);
                        pickup.Die();
                    }
                }
            }
            // The base handler still runs after a theft.
            return base.CollisionEvent(a, b, c);
        }

        public override void LoadBehaviors()
        {

            // Builds a fresh manager on each call; behaviors and spells are indexed in the order
            // they are added.
            bm = new BehaviorManager();

            behavior_0_Wander = bm.AddBehavior();
            behavior_1_Grab = bm.AddBehavior();
            behavior_2_Flee = bm.AddBehavior();
            behavior_3_Escape = bm.AddBehavior();


            // Entropic teleport is in no behavior's can_shoot_spells list; it is fired by
            // CastEntropic through ShootSpellOverride.
            spell_0_Arrow = bm.AddSpell(new Spell_Arrow(this, false), 1f, 0f, -1f);
            spell_2_Entropic_Teleport = bm.AddSpell(new Spell_EntropicTeleport(this, false, -1), 1f, 5f);
            spell_1_Teleport = bm.AddSpell(new Spell_Teleport(this, false, -1), 1f, 5f, -1f, 5f);
            spell_3_Wind_Aura = bm.AddSpell(new Spell_WindAura(this, false, -1), 1f, 5f);

            // With per-behavior spells, Wander shoots arrows, Grab teleports, Escape uses the wind
            // aura and Flee casts nothing.
            bm.spells_defined_per_behavior = true;


            bm.behaviors[behavior_0_Wander].title = "Wander";
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_0_Arrow);
            bm.behaviors[behavior_0_Wander].look_at_target = true;
            bm.behaviors[behavior_0_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Wander].preferred_distance = 20f;

            bm.behaviors[behavior_1_Grab].title = "Grab";
            bm.behaviors[behavior_1_Grab].can_shoot_spells.Add(spell_1_Teleport);
            bm.behaviors[behavior_1_Grab].look_at_target = true;
            bm.behaviors[behavior_1_Grab].new_target_closest_hostile = true;
            bm.behaviors[behavior_1_Grab].moves_regarding_target = true;
            bm.behaviors[behavior_1_Grab].preferred_distance = 0.1f;
            // Grab targets a Pickup at a tiny preferred distance, so the bandit closes onto the
            // item and the contact in CollisionEvent takes it. Update also overwrites this target
            // on every scan.
            bm.behaviors[behavior_1_Grab].new_target_is_class_type = typeof(Pickup);

            bm.behaviors[behavior_2_Flee].title = "Flee";
            bm.behaviors[behavior_2_Flee].look_at_target = true;
            bm.behaviors[behavior_2_Flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_2_Flee].moves_regarding_target = true;
            // FleeCallback supplies a random wall spot; once within 0.4 of it, the manager moves
            // on to Escape.
            bm.behaviors[behavior_2_Flee].arriving_callback = FleeCallback;
            bm.behaviors[behavior_2_Flee].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_2_Flee].move_to_point_reached_next_behavior = behavior_3_Escape;

            bm.behaviors[behavior_3_Escape].title = "Escape";
            bm.behaviors[behavior_3_Escape].can_shoot_spells.Add(spell_3_Wind_Aura);
            // Escape stands still without turning, has the wind aura available, and ends at 7;
            // leaving it runs Escaped.
            bm.behaviors[behavior_3_Escape].look_speed = 0f;
            bm.behaviors[behavior_3_Escape].can_move = false;
            bm.behaviors[behavior_3_Escape].departing_callback = Escaped;
            bm.behaviors[behavior_3_Escape].ends_at_time = 7f;

            
            bm.spells[spell_0_Arrow].spell.base_cooldown_modifier = 0.7f;
            
        }

        void FleeCallback(Behavior b)
        {
            // Each call picks a new random point on the current room's wall as the destination.
            b.move_to_point = screen_source.current_room.RandomSpotOnWall();
        }

        /// <summary>
        /// Leaves the room instead of dying: it plays the smoke puff, releases spells and the body,
        /// and flags removal. Because remove_me is then true, a later Die call does nothing, so the
        /// stolen pickups are not restored.
        /// </summary>
        void Escaped(Behavior b)
        {
            screen_source.TriggerPEMParticle(particle_poof, MyPositionInPixels);
            DumpSpells();
            CleanBody();

            remove_me = true;
        }

        public override void InitDropTable()
        {
            ClearDropTable();
            // Every bandit gets these three entries; champions get the five below in addition, not
            // instead.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(20f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        public override void Die(Hittable killer = null)
        {
            // Skipped once remove_me is set, for example after Escaped.
            if (!remove_me)
            {
                base.Die(killer);
                foreach (Pickup p in pickups)
                {
                    // Each stolen pickup was killed when taken. Clearing remove_me, rebuilding its
                    // body at the bandit's body or last position, and re-adding it to the screen
                    // puts it back into play.
                    p.remove_me = false;
                    p.CreatePhysicalObject(BodyOrLastPosition);
                    screen_source.objects.Add(p);
                }
            }
        }

        void CastEntropic(RunersTime time, object data)
        {
            // Scheduled by Update 0.6 s after switching to Flee; fires the entropic teleport from
            // whatever behavior is current at that moment.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Entropic_Teleport);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me && body != null)
            {
                // While escaping, the charge effect is triggered at the bandit on every update.
                if (bm.current_behavior == behavior_3_Escape)
                {
                    screen_source.TriggerPEMParticle(particle_escape, MyPositionInPixels);
                }

                // The scan below runs at most once every 0.5 seconds.
                if (uber_Misc.has_time_expired(0.5f, last_pickup_check, time))
                {
                    last_pickup_check = time.gameTime;
                    // This local list shadows the field; stolen items are reached as this.pickups
                    // further down.
                    List<Updatable> pickups = screen_source.current_room.GetAllObjects(UpdatableType.Pickup);

                    
                    List<Updatable> potential_pickups = pickups.FindAll(
                        delegate(Updatable pp)
                        {
                            return pp is Healthpack || pp is Rune || pp is CombinerPickup || pp is Trait_Soul_Rip_Pickup;
                        }
                        );
                    if (potential_pickups.Count > 0)
                    {
                        // Targets the first match in the room's list, not the nearest one.
                        Pickup pt = potential_pickups[0] as Pickup;
                        if (pt != null)
                        {
                            // Switching to Grab is skipped when the bandit is already grabbing or
                            // escaping, so an escape in progress is not interrupted, but the Grab
                            // target is still refreshed.
                            if (bm.current_behavior != behavior_1_Grab && bm.current_behavior != behavior_3_Escape)
                            {
                                bm.SetBehavior(behavior_1_Grab);
                            }
                            bm.behaviors[behavior_1_Grab].target = pt;
                        }
                    }
                    else
                    {
                        // With nothing left to steal, only a bandit in Grab changes course. If it
                        // holds loot it flees and casts the entropic teleport 0.6 s later; if not,
                        // it goes back to wandering. Example: it took one rune and the room is now
                        // empty, so this.pickups.Count is 1 and Flee is chosen.
                        if (bm.current_behavior == behavior_1_Grab)
                        {
                            if (this.pickups.Count > 0)
                            {
                                bm.SetBehavior(behavior_2_Flee);
                                Script.CallIn(screen_source, 0.6f, CastEntropic);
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
