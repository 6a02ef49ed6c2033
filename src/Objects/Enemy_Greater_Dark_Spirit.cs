/*
 * Defines a dark spirit enemy that alternates between chasing, vanishing and fetching its own
 * offerings, all driven by a BehaviorManager. LoadBehaviors wires three behaviors into a cycle and
 * ties each spell to Chase, while Vanish and EndVanish are the arriving and departing callbacks
 * that hide and reveal it. RemoveHealth forces a launcher summon as health drops past fixed
 * fractions, and Die removes every Enemy_Dark_Launcher in the current room. Hit points scale with
 * the current level through the level field set in the constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Greater_Dark_Spirit : Enemy
    {
        /// <summary>
        /// Tier from 0 to 2 that only feeds the hit point formula in the constructor.
        /// </summary>
        int level;
        /// <summary>
        /// Particle handles registered in LoadContent and triggered by Vanish and EndVanish.
        /// </summary>
        int particleVanish, particleReappear;

        //Behaviors
        int behavior_Chase, behavior_Vanish, behavior_VisperPickup;

        //Spells
        int spell_0_Spell_Spirit_Sorcerer, spell_1_Spell_Vispers_Offering, spell_2_Spell_Dark_Parasite, spell_3_Spell_Black_Wind, spell_4_Spell_SummonLauncher;

        public Enemy_Greater_Dark_Spirit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Level is offset by six and clamped, so current level 7 gives tier 1 and 465 hp,
            // anything at or below 6 gives 400, and anything at or above 8 gives 530.
            level = Globals.current_level - 6;
            level = uber_Misc.ClampInt(level, 0, 2);
            name = GameText.BeastiaryLibraryGreaterDarkSpiritName;
            unique_object_id = 140;
            base_move_speed = 16;
            base_hp = 400+65*level;
            base_density = 1.0f;
            body_size = 0.75f;
            xp = 5.5f;
            entity_type = Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");
            // Vanish and reappear reuse the death effect path, each under its own handle.
            particleVanish = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");
            particleReappear = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");

            //die sfx
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume= 0.55f;

            //hit sfx
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;


            // Each direction uses three frames of one sheet row and plays them back and forth
            // because of the Reverse loop behavior.
            texture_left =utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/dark_elemental", 16,32, 5,4, new Point[] { new Point(0, 1), new Point(1, 1) ,new Point(2, 1)});
            utm.SetSpeed(texture_left, 0.07f);
           utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

             texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/dark_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
             utm.SetSpeed(texture_up, 0.07f);
             utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

             texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/dark_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
             utm.SetSpeed(texture_down, 0.07f);
             utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            
             texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/dark_elemental", 16, 32, 5, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
             utm.SetSpeed(texture_right, 0.07f);
             utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;


            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(1.5f);


            //register the texture update functions
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;


            //create the body
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Illuminated, true, true);
        }

        public override void Die(Hittable killer = null)
        {
            if (!remove_me)
            {
                // Every Enemy_Dark_Launcher in the room dies with the spirit, not only those it
                // summoned; the remove_me check keeps a repeated Die call from doing this twice.
                screen_source.current_room.enemies.FindAll(e => e is Enemy_Dark_Launcher).ForEach(a => { a.Die(); });
                base.Die(killer);
            }
        }

        public override void LoadBehaviors()
        {           
            bm = new BehaviorManager();


            // Behavior indices come from the manager in order of adding, and the fields keep them
            // for the lookups below and in the callbacks.
            behavior_Chase = bm.AddBehavior();
            behavior_Vanish = bm.AddBehavior();
            behavior_VisperPickup = bm.AddBehavior();

            spell_0_Spell_Spirit_Sorcerer = bm.AddSpell(new Spell_SpiritSorcerer(this, false, -1),1,1,-1,-1,0,1);
            spell_1_Spell_Vispers_Offering = bm.AddSpell(new Spell_VispersDarkOffering(this, false, -1),1,1,-1,-1,0,1);
            spell_2_Spell_Dark_Parasite = bm.AddSpell(new Spell_Dark_Parasite(this, false, -1),1,1,-1,-1,0,1);
            spell_3_Spell_Black_Wind = bm.AddSpell(new Spell_BlackWind(this, false, -1),1,1,-1,-1,0,1);
            // The launcher summon is never added to a behavior's spell list, so with per behavior
            // spells turned on it is only cast through ShootSpellOverride in RemoveHealth.
            spell_4_Spell_SummonLauncher = bm.AddSpell(new Spell_Summon_Dark_Launcher(this, false, -1),1,0,-1,-1,0,1);

            bm.spells_defined_per_behavior = true;

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_Spirit_Sorcerer);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_Vispers_Offering);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_2_Spell_Dark_Parasite);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_3_Spell_Black_Wind);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;

            // Chase normally hands over to Vanish after its timer, but casting Vispers Offering
            // ends it early and switches to Visper Pickup instead.
            bm.behaviors[behavior_Chase].next_behavior = behavior_Vanish;
            bm.behaviors[behavior_Chase].ends_on_specific_spell_shoot = spell_1_Spell_Vispers_Offering;
            bm.behaviors[behavior_Chase].ends_on_spell_shoot_next_behavior = behavior_VisperPickup;
            bm.behaviors[behavior_Chase].ends_at_time = 6;

            bm.behaviors[behavior_Vanish].title = "Vanish";
            bm.behaviors[behavior_Vanish].can_move = false;
            bm.behaviors[behavior_Vanish].can_shoot = false;
            bm.behaviors[behavior_Vanish].ends_at_time = 2f;
            // Vanish runs for 2 seconds without moving or shooting, then returns to Chase; its
            // arriving and departing callbacks hide and reveal the spirit.
            bm.behaviors[behavior_Vanish].arriving_callback = Vanish;
            bm.behaviors[behavior_Vanish].departing_callback = EndVanish;
            bm.behaviors[behavior_Vanish].next_behavior = behavior_Chase;

            bm.behaviors[behavior_VisperPickup].title = "Visper Pickup";
            bm.behaviors[behavior_VisperPickup].can_shoot = false;
            bm.behaviors[behavior_VisperPickup].ends_at_time = 4;
            // Visper Pickup retargets onto a Pickup_VisperDarkOffering and heads to distance 0
            // from it for up to 4 seconds, rechecking direction every .1 seconds.
            bm.behaviors[behavior_VisperPickup].new_target_is_class_type = typeof(Pickup_VisperDarkOffering);
            bm.behaviors[behavior_VisperPickup].preferred_distance = 0;
            bm.behaviors[behavior_VisperPickup].direction_check_cooldown = .1f;
            // Speed is raised by 27 on arrival and lowered by the same amount on departure, so the
            // two callbacks must stay paired or base_move_speed drifts each cycle.
            bm.behaviors[behavior_VisperPickup].arriving_callback = new BehaviorCallback((Behavior b) => { base_move_speed += 27; });
            bm.behaviors[behavior_VisperPickup].departing_callback = new BehaviorCallback((Behavior b) => { base_move_speed -= 27; });
            bm.behaviors[behavior_VisperPickup].next_behavior = behavior_Chase;

            bm.spells[spell_0_Spell_Spirit_Sorcerer].spell.base_cooldown_modifier = .6f;
            bm.spells[spell_4_Spell_SummonLauncher].spell.base_cooldown_modifier = .75f;
            bm.spells[spell_4_Spell_SummonLauncher].spell.bullet_speed = .85f;
        }

        void Vanish(Behavior b)
        {
            int particel_seed = Globals.RandomIntBetween(4, 12);
            // Hides sprite, health bar and light, drops out of targeting and collides with nothing
            // while the behavior lasts.
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleVanish, MyPositionInPixels, visual_scale);
            targetable = false;
            collision_category_override = FarseerPhysics.Dynamics.Category.None;
            light.IsOn = false;
        }

         void EndVanish(Behavior b)
        {
            // The spirit reappears at a random room point, and the particle is triggered after the
            // body is moved.
            body.Position = screen_source.current_room.RandomPointInRoom();
            screen_source.TriggerPEMParticle(particleReappear, MyPositionInPixels, visual_scale);
            // Each reappearance picks the next Chase length between 3 and 9, replacing the initial
            // 6.
            bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(3,9);
            bm.spells[spell_0_Spell_Spirit_Sorcerer].spell.SetCooldownIfLess(.75f);
            utm.enabled = true;
            hp_bar_enabled = true;
            targetable = true;
            // These lines undo every change Vanish made, so any state added there needs restoring
            // here too.
            collision_category_override = Category.All;
            light.IsOn = true;
        }

        public override void InitDropTable()
        {
            ClearDropTable();
            // Weights and payloads go to drop_table; champions get four extra entries on top of
            // the base three.
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            base.RemoveHealth(amount, type);
            // Thresholds run .1, .25, .4, .55, .7, .85 in steps of .15 below 1; each one
            // HPCrossedThreshold reports for this hit forces a launcher summon, so a hit crossing
            // two of them summons twice.
            for (float i = .1f; i < 1; i += .15f)
            {
                if(HPCrossedThreshold(i))
                {
                    bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_4_Spell_SummonLauncher);
                }
            }
        }
    }
}
