/*
 * Defines a wandering elemental enemy that casts a remnants spell, then chases Pickup_Remnants
 * objects for a limited time. The constructor sets base stats. LoadContent registers sounds, a
 * four-direction animation set, the body and a light. LoadBehaviors wires two behaviors and one
 * spell into a BehaviorManager, and casting the spell is what switches wandering over to the
 * pickup search. FinalizeSetup adds a startup spell cooldown after the base setup has run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects
{
    class Enemy_Ether_Elemental : Enemy
    {
        /// <summary>
        /// These hold the indices returned by bm.AddBehavior and bm.AddSpell. They are zero until
        /// LoadBehaviors runs, so every lookup through them depends on that call.
        /// </summary>
        int behavior_Wander;
        int behavior_FindRemnant;

        int spell_0_Remnants;

        public Enemy_Ether_Elemental(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryEtherElementalName;

            unique_object_id = 72;

            base_move_speed = 17;
            base_hp = 32;
            base_density = 60;
            body_size = 0.4f;
            xp = 6;
            entity_type = Utilities.Enums.EntityType.Elemental;

        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/light_elemental_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // All four directions use the same sheet, each taking three frames from one row (down
            // 0, left 1, right 2, up 3). Reverse looping plays the frames back and forth.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/mind_elemental", 16, 32, 5, 4,
                new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_left, .07f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/mind_elemental", 16, 32, 5, 4,
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_up, .07f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/mind_elemental", 16, 32, 5, 4,
                new Point(0, 0), new Point(1, 0), new Point(2, 0));
            utm.SetSpeed(texture_down, .07f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/mind_elemental", 16, 32, 5, 4,
                new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_right, .07f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            utm.SetStandardAnimation(texture_down);

            // Hooks the shared three-sound hit and die handlers and the four-direction facing
            // update. No hit texture handler is assigned here, so no hurt frames are registered.
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 250f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
            // Runs after the base setup so that the internal spell cooldown of 5 is counted from
            // the current game time.
            bm.SetInternalSpellCD(5, screen_source.time.gameTime);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            behavior_FindRemnant = bm.AddBehavior();

            // The spell is added after both behaviors exist; its cooldown is scaled by 0.7 further
            // down.
            spell_0_Remnants = bm.AddSpell(new Spell_Remnants(this, false, -1), 1, 0, -1, -1, 0, 1);

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].look_at_target = false;
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Wander].move_move = .4f;
            bm.behaviors[behavior_Wander].move_wait = 1f;
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            // Casting the spell ends wandering and hands control to the remnant search.
            bm.behaviors[behavior_Wander].ends_on_spell_shoot = true;
            bm.behaviors[behavior_Wander].ends_on_spell_shoot_next_behavior = behavior_FindRemnant;

            bm.behaviors[behavior_FindRemnant].title = "Get Remnant";
            bm.behaviors[behavior_FindRemnant].can_shoot = false;
            bm.behaviors[behavior_FindRemnant].look_at_target = true;
            bm.behaviors[behavior_FindRemnant].preferred_distance = 0;
            // Targets Pickup_Remnants objects instead of hostiles, with a preferred distance of 0
            // so it moves right onto them.
            bm.behaviors[behavior_FindRemnant].new_target_is_class_type = typeof(Pickup_Remnants);
            // The two callbacks add and remove 13. If each runs once, the speed goes from 17 to 30
            // and back to 17; an unpaired call leaves the base speed shifted.
            bm.behaviors[behavior_FindRemnant].arriving_callback = (Behavior b) => { base_move_speed += 13; return; };
            bm.behaviors[behavior_FindRemnant].departing_callback = (Behavior b) => { base_move_speed -= 13; return; };
            // ends_at_time of 4 puts a limit on how long the search runs.
            bm.behaviors[behavior_FindRemnant].ends_at_time = 4;


            bm.spells[spell_0_Remnants].spell.base_cooldown_modifier = 0.7f;

        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Contacts are handled only through the base walls-only routine.
            return CollisionEventWallsOnly(a, b, c);
        }

        public override void InitDropTable()
        {
            // Clears the table before adding, so it holds only the entries below.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));

            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more, including a second rune
            // entry with data 0.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
