/*
 * An enemy that targets the closest hostile, casts curse transfusion spells and re-buffs itself on
 * a timer. The constructor sets fixed stats. LoadContent registers its sounds, its death particle
 * and its directional walk, cast and hurt animations from one sprite sheet, then builds its body
 * and light. LoadBehaviors sets up a single behavior with its spells, and InitDropTable fills its
 * loot. Update applies a fresh Enemy_Cursed_Being_Buff to the enemy itself whenever 3 has elapsed
 * since the last one, as judged by uber_Misc.has_time_expired.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton.Lights;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Cursed_Being : Enemy
    {
        /// <summary>
        /// Starts at zero and is reset to the game time each time the self-buff is applied.
        /// </summary>
        TimeSpan last_curse_time = TimeSpan.Zero;
        public Enemy_Cursed_Being(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryCursedBeingName;
            unique_object_id = 120;

            base_move_speed = 30f;
            base_hp = 20f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 9f;
            entity_type = Utilities.Enums.EntityType.Demon;

            shadow_size = ShadowSize.s16;
            // Shifts the shadow 12 pixels along y from where the body is drawn.
            shadow_offset_pixels = new Vector2(0,12);

            base_damage_output = 0.5f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three die and three hit sounds are registered so that the three-sound handlers
            // assigned below have a set of each to pick from.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/die3");
            s_die_volume = 0.65f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/cursed_being/hurt3");
            s_hit_volume = 0.65f;

            // Every animation cuts the same sheet with the same frame and grid arguments; only the
            // frame points differ. Walk animations use three frames whose second coordinate
            // selects the direction (2 left, 4 up, 1 down, 3 right). They play at speed 0.35, use
            // Reverse looping and scale with movement.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp",32,0, 32, 0, 4, 5, new Vector2(16,16), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0,3), new Point(1,3), new Point(2,3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations use the second coordinates 8, 7, 5 and 6 and keep Reverse looping
            // and the movement multiplier, but no SetSpeed call is made for them, so they run at
            // whatever speed registration gives.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0,8), new Point(1,8), new Point(2,8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0,7), new Point(1,7), new Point(2,7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0,5), new Point(1,5), new Point(2,5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0,6), new Point(1,6), new Point(2,6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt animations are one frame each on second coordinate 9, told apart by the first
            // coordinate and held by a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/cursedbeing/cursed_temp", 32, 0, 32, 0, 4, 5, new Vector2(16, 16), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);

            // These handlers work from the directional texture fields and the hit and die sound
            // fields filled in above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, ShadowType.Illuminated);
        }

        public override void LoadBehaviors()
        {
            // A new manager is built on each call, so calling this again replaces the behaviors
            // instead of adding to them.
            bm = new BehaviorManager();
            bm.AddBehavior();


            // Five separate spell instances with identical settings are registered; each is its
            // own object, so the spells do not share state held inside a spell.
            bm.AddSpell(new Spell_Curse_Transfusion(this, false, -1), 1f, 1.5f, -1, -1, 0, 1);
            bm.AddSpell(new Spell_Curse_Transfusion(this, false, -1), 1f, 1.5f, -1, -1, 0, 1);
            bm.AddSpell(new Spell_Curse_Transfusion(this, false, -1), 1f, 1.5f, -1, -1, 0, 1);
            bm.AddSpell(new Spell_Curse_Transfusion(this, false, -1), 1f, 1.5f, -1, -1, 0, 1);
            bm.AddSpell(new Spell_Curse_Transfusion(this, false, -1), 1f, 1.5f, -1, -1, 0, 1);

            // Index 0 refers to the behavior added just above on the new manager.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            // With strafing enabled, the behavior strafes when its target is at the preferred
            // distance of 8.
            bm.behaviors[0].preferred_distance = 8;

            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20;
        }

        public override void InitDropTable()
        {
            // Clearing first means repeated calls rebuild the table instead of stacking duplicate
            // entries.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three base entries and gain five more, eight in all, including
            // combiner drops that the base set lacks.
            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Skipped once the enemy is marked for removal, so a buff is never applied to an enemy
            // that is being removed.
            if (!remove_me && uber_Misc.has_time_expired(3, last_curse_time, time))
            {
                last_curse_time = time.gameTime;
                // A new buff object is built for each application, with the enemy itself as its
                // source.
                Buffs.Enemy_Cursed_Being_Buff cb = new Buffs.Enemy_Cursed_Being_Buff(this);
                uber_Misc.ApplyBuffSimple(this, cb);
            }
        }
    }
}
