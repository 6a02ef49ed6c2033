/*
 * Defines the Imp demon enemy by filling in the base enemy's stat fields, assets and hooks. The
 * constructor sets its stats. LoadContent registers the death particle, the sounds and directional
 * walk, hurt and cast animations from one sprite sheet, wires the hooks and builds the physics
 * body last. LoadBehaviors gives it one behavior and one spell, and InitDropTable rebuilds its
 * loot list, with extra entries for champions.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using static UberLibrary.uber_Texture;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    class Enemy_Imp : Enemy
    {
        #region Setup

        public Enemy_Imp(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Stats are assigned after the base constructor has run, so they replace any defaults
            // it set.
            name = "Imp";
            unique_object_id = 16;
            base_move_speed = 38f;
            base_hp = 15f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 4f;
            entity_type = EntityType.Demon;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die");
            s_hit1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt1");
            s_hit2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt2");
            s_hit3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt3");

            

            // The four walk animations share every argument except their frame points, which step
            // the first coordinate from 0 to 2 while the second picks the direction (1 left, 3 up,
            // 0 down, 2 right); each gets the same speed, the Reverse loop behavior and the
            // movement multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;


            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;


            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;
            

            // Hurt animations are single frames at second coordinate 10, one per direction, each
            // given a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(1, 10) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(3, 10) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 10) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(2, 10) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast frames sit at first coordinate 1 with second coordinates 5 to 8, and their
            // pause of 20 is double the hurt frames'.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(1, 6) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(1, 7) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(1, 5) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_cast_left, 20);
            
            utm.SetStandardAnimation(texture_down);

            // Hooks are stored as delegates, not called here; the hit sound uses this instance's
            // function, while direction, hit texture and death sound reuse the base class's
            // four-direction and first-variant versions.
            on_hit_sound_function = this.OnHitSoundFunction1;
            update_direction_texture_function = base.UpdateDirectionTextureFunction4D;
            on_hit_texture_function = base.OnHitTextureFunction4D;
            die_sound_function = base.DieSoundFunction1;

            // The body is created only after all textures and hooks are in place.
            base.CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new manager replaces any earlier one, so repeated calls don't stack behaviors; the
            // settings below index behaviors[0], so AddBehavior must run first.
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddSpell(new Spell_FlameDevil(this, false, -1));
            // The behavior targets the closest hostile, does not face it, and zigzags by 20
            // degrees.
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20f;
        }

        #endregion

        #region Misc. Per-instance Functions

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from doubling entries.
            ClearDropTable();
            // A normal imp gets three entries whose first arguments add up to 20: runes with data
            // 1 and 0, and a healthpack.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // A champion adds four entries totalling 60 (a combiner with argument 2, runes with
            // data 0 and 2, another healthpack), so its first arguments sum to 80.
            if (is_champion)
            {
                drop_table.AddEntry(40, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
        #endregion
    }
}
