/*
 * Defines a weak ranged caster enemy. It sets its stats and a salmon light in the constructor,
 * then loads its sounds, directional animations and body in LoadContent. It fires Mind Spike while
 * keeping a preferred distance from the nearest hostile, and it has a drop table that grows when
 * it is a champion. Each Update pulses the light's range up and down before handing off to the
 * base enemy update.
 */
using System;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_NoviceMindMage : Enemy
    {
        /// <summary>
        /// Sets the base stats and entity type before LoadContent runs. This order matters because
        /// CreateStandardBody there is called after body_size has been set here.
        /// </summary>
        public Enemy_NoviceMindMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Novice Dark Mage";
            this.unique_object_id = 10;

            this.base_move_speed = 20;
            this.base_hp = 17;
            this.base_density = 1;
            this.body_size = .5f;
            this.xp = 5;

            this.entity_type = Enums.EntityType.RunicMage;

            // Uses the screen_source field rather than the source parameter, so it relies on the
            // base constructor having already set that field.
            this.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightSalmon, 1.0f, 1, ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            // The base load runs first, and then this enemy's particle and sound handles are
            // registered on the screen.
            base.LoadContent();

            this.particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            this.s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            this.s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            this.s_die_volume = .8f;

            this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            this.s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            this.s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            this.s_hit_volume = .8f;

            // The four walk animations each list three Points from the same sheet, play at speed
            // .55, loop in Reverse and scale with movement.
            this.texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            this.utm.SetSpeed(this.texture_left, .55f);
            this.utm.animations[this.texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_left].use_movement_multiplier = true;

            this.texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            this.utm.SetSpeed(this.texture_up, .55f);
            this.utm.animations[this.texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_up].use_movement_multiplier = true;

            this.texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            this.utm.SetSpeed(this.texture_down, .55f);
            this.utm.animations[this.texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_down].use_movement_multiplier = true;

            this.texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            this.utm.SetSpeed(this.texture_right, .55f);
            this.utm.animations[this.texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_right].use_movement_multiplier = true;

            // The hurt animations list one Point each and use SetPause(10) instead of a speed. The
            // cast animations below follow the same pattern with a pause of 20.
            this.texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            this.utm.SetPause(this.texture_hurt_left, 10);

            this.texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            this.utm.SetPause(this.texture_hurt_up, 10);

            this.texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            this.utm.SetPause(this.texture_hurt_down, 10);

            this.texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8) });
            this.utm.SetPause(this.texture_hurt_right, 10);

            this.texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            this.utm.SetPause(this.texture_cast_up, 20);

            this.texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            this.utm.SetPause(this.texture_cast_right, 20);

            this.texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            this.utm.SetPause(this.texture_cast_down, 20);

            this.texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            this.utm.SetPause(this.texture_cast_left, 20);

            // The down-facing walk animation is the standard animation, so the mage faces down by
            // default.
            this.utm.SetStandardAnimation(this.texture_down);

            // These handlers are hooked up only after every sound and texture field above has been
            // assigned.
            this.on_hit_sound_function = OnHitSoundFunction3;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.spell_cast_texture_function = SpellCastTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction3;

            // The body is built last, using the body_size of .5 set in the constructor.
            this.CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh BehaviorManager replaces any previous one, so the mage has only the spell
            // and behavior added below.
            bm = new BehaviorManager();

            // Mind Spike is created with setup false and id -1 and is owned by this enemy. The
            // numeric arguments are passed to AddSpell as they are.
            bm.AddSpell(new Spell_MindSpike(this, false, -1), 1, .5f, -1, -1, 0, 1);

            bm.AddBehavior();
            // Index 0 is the behavior that AddBehavior just added, because the manager was new and
            // empty.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].preferred_distance = 20;
        }

        public override void InitDropTable()
        {
            // Clearing first means the table holds only the entries added below, even if
            // InitDropTable runs more than once.
            this.ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three base entries and gain five more: two combiner entries, two
            // rune entries and a second health pack entry.
            if (is_champion)
            {
                drop_table.AddEntry(15, DropTable.DropCombiner, 3);
                drop_table.AddEntry(35, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Update(RunersTime time)
        {
            // The range changes by 0.2 on every Update call, whatever the elapsed time. The flag
            // flips when the range passes 55, but the same call still adds 0.2, so the peak
            // overshoots a little.
            if (lightFlickerUp)
            {
                if (this.light.Range > 55)
                    lightFlickerUp = false;

                light.Range += .2f;
            }
            else
            {
                // Going down works the same way in mirror: once the range is at or below 50 the
                // flag turns back on, and this call still subtracts 0.2, so the range dips just
                // under 50.
                if (this.light.Range <= 50)
                    lightFlickerUp = true;

                light.Range -= .2f;
            }

            // The flicker runs before base.Update, so the base logic sees the light already
            // adjusted.
            base.Update(time);
        }
    }
}
