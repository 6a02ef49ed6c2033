/*
 * Sets up an ice phoenix enemy that chases the nearest hostile and breaks away briefly each time
 * it is hit. Bite chases with predictive, zigzag movement and a minimum distance of 2. Flee moves
 * relative to the target with a minimum distance of 30 and ends after 0.2. OnHitUnique, wired in
 * LoadContent, inserts Flee on each hit, and the phoenix uses a single animation scaled to 0.7 and
 * carries a light.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using ProjectMercury;
using Krypton.Lights;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Ice_Phoenix : Enemy
    {
        int behavior_bite;
        int behavior_flee;

        /// <summary>
        /// Faster than the earth hunter at 60, but with 20 hp and a higher density of 1.66.
        /// </summary>
        public Enemy_Ice_Phoenix(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override): base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryIcePhoenixName;
            unique_object_id = 113;

            base_move_speed = 60.0f;
            base_hp = 20.0f;
            base_density = 1.66f;
            damage = 1.0f;
            body_size = 0.5f;
            xp = 7.0f;
            entity_type = Runers.Utilities.Enums.EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //The spell list
            spells = new List<Spell>();

            //Sound effects
            s_hit_volume = 0.09f;
            s_attack_volume = 0.07f;
            s_die_volume = 0.11f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die3");

            //Animations

            //Characer animations (Body System)
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/fireboss2/ice_phoenix_Big", 112, 0, 80, 0, 4, 2, new Vector2(56, 50),
                new Point(3, 1), new Point(2, 1), new Point(1, 1));
            // The only clip plays frames 3, 2, 1 with the Reverse loop behavior, and it is paired
            // with the 1D direction function below.
            utm.SetSpeed(texture_down, 0.25f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // SetScaleAll is called after the clip is registered, giving a scale of 0.7.
            utm.SetScaleAll(0.7f);
            utm.SetStandardAnimation(texture_down);

            //OnHitSound Function
            on_hit_sound_function = OnHitSoundFunction3;
            //OnHitUnique
            on_hit_unique_function = OnHitUnique;
            //UpdateDirectionTextureFunction
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            //Die sound function
            die_sound_function = DieSoundFunction3;

            //No object collision logic override
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// Flee is registered before bite. Two spells are added, but their indices are not kept and
        /// neither is placed in a can_shoot_spells list here.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_flee = bm.AddBehavior();
            behavior_bite = bm.AddBehavior();

            //adding spells
            bm.AddSpell(new Spell_FlashChill(this, false, -1), 1, 0, -1, 3, 0, 1, null);
            bm.AddSpell(new Spell_Phoenix_IceStorm(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            
            //Behavior Details
            bm.behaviors[behavior_bite].title = "Chase";
            // Bite retargets the closest hostile, aims ahead of it with a 15-degree zig, and
            // rechecks direction every 0.2.
            bm.behaviors[behavior_bite].new_target_closest_hostile = true;
            bm.behaviors[behavior_bite].look_at_target = true;
            bm.behaviors[behavior_bite].predictive_movement = true;
            bm.behaviors[behavior_bite].zigs = true;
            bm.behaviors[behavior_bite].zig_degrees = 15;
            bm.behaviors[behavior_bite].direction_check_cooldown = 0.2f;
            bm.behaviors[behavior_bite].minimum_distance = 2;
            //Behavior Details
            bm.behaviors[behavior_flee].title = "Flee";
            // Flee keeps 30 away from the target and lasts only 0.2, so each hit produces a short
            // break-off.
            bm.behaviors[behavior_flee].minimum_distance = 30;
            bm.behaviors[behavior_flee].moves_regarding_target = true;
            bm.behaviors[behavior_flee].look_at_target = false;
            bm.behaviors[behavior_flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_flee].ends_at_time = 0.2f;
        }

        /// <summary>
        /// Set as on_hit_unique_function; each call inserts Flee, so repeated hits repeat the
        /// dodge.
        /// </summary>
        void OnHitUnique()
        {
            bm.InsertBehavior(behavior_flee);
        }

        /// <summary>
        /// Clears the table first so repeated calls do not duplicate entries; champions add four
        /// more, including a combiner entry of 30 where the earth hunter uses 50.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
