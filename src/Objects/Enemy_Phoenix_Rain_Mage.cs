/*
 * Defines an enemy that wanders, targets the closest hostile, casts Phoenix Rain and carries a
 * flickering pink light. The constructor fixes its base stats. LoadContent registers its sounds,
 * its animations from one sprite sheet, its standard body and its light. LoadBehaviors wires its
 * single spell and its single behavior. Update pulses the light range and then hands off to the
 * base enemy update, and the emptied drop table means it drops nothing.
 */
using System;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

using UberLibrary;
using static UberLibrary.uber_Texture;

using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Phoenix_Rain_Mage : Enemy
    {
        int behavior_Follow = -1;
        int behavior_Wander = -1;

        public Enemy_Phoenix_Rain_Mage(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryPhoenixRainMageName;
            unique_object_id = 129;

            base_move_speed = 20f;
            base_hp = 10;
            base_density = 1f;
            body_size = 0.5f;

            xp = 5;
            entity_type = Utilities.Enums.EntityType.RunicMage;
        }      

        //      Load
        public override void LoadContent()
        {
            base.LoadContent();

            //sounds
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Death and hit sounds are each registered in three variants, matching the Function3
            // sound delegates chosen at the end of this method.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.4f;

            //texture

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 5),
                    new Point(1, 5),
                    new Point(2, 5)
                });

            // Each walking animation takes three frames that share a second coordinate, and that
            // coordinate picks the facing: 4 down, 5 left, 6 right, 7 up. All four play at speed
            // 0.55 with Reverse looping and have use_movement_multiplier set.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;

            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 7),
                    new Point(1, 7),
                    new Point(2, 7)
                });

            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;

            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 4),
                    new Point(1, 4),
                    new Point(2, 4)
                });

            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;

            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 6),
                    new Point(1, 6),
                    new Point(2, 6)
                });

            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;

            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames with second coordinate 8, and cast poses are single
            // frames with second coordinate 9. In both sets the first coordinate is 0 for down, 1
            // for left, 2 for right and 3 for up. Hurt frames pause 10 and cast frames pause 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(1, 8)
                });

            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(3, 8)
                });

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 8)
                });

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(2, 8)
                });

            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(3, 9)
                });

            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(2, 9)
                });

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(0, 9)
                });

            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                { 
                    new Point(1, 9)
                });

            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            //set delegates
            on_hit_sound_function = OnHitSoundFunction3;
            // The four-direction delegates choose among the left, up, down and right animations,
            // so every set above must be registered before they run.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
            // The light starts at range 50, the bottom of the flicker swing in Update.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightPink, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);

        }

        public override void LoadBehaviors()
        {
            bm = new Utilities.BehaviorManager();

            bm.AddSpell(new Spell_PhoenixRain(this, false, -1), 1f, 1.5f, -1, -1, 0, 0.5f, null);

            // A random startup value of up to 10 is applied as a cooldown on the only spell, so
            // mages that spawn together start casting at different times.
            float startup = Globals.RandomFloat(10);
            bm.spells[0].spell.SetCooldownIfLess(startup);

            // The only behavior picks random directions and rechecks them every 2 seconds, and it
            // retargets the closest hostile every 0.3 seconds while facing it.
            behavior_Wander = bm.AddBehavior();
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].target_check_cooldown = 0.3f;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
        }

        public override void InitDropTable()
        {
            // Clearing the table leaves this enemy with no drops.
            ClearDropTable();
        }

        public override void Update(RunersTime time)
        {
            // The light range moves by 0.2 per update, rising until it passes 55 and falling until
            // it reaches 50. The flag flips before the step is applied, so each turn overshoots by
            // one step: about 55.2 flips and still rises to 55.4, and 50 flips and still drops to
            // 49.8.
            if(lightFlickerUp)
            {
                if(light.Range > 55)
                {
                    lightFlickerUp = false;
                }
                light.Range += 0.2f;
            }
            else
            {
                if (light.Range <= 50)
                {
                    lightFlickerUp = true;
                }
                light.Range -= 0.2f;
            }
   
            base.Update(time);
        }
    }
}
