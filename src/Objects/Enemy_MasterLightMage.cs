/*
 * Defines a spellcasting enemy by filling in the Enemy hooks. The constructor sets its stats, and
 * LoadContent registers sounds, the directional walk, hurt and cast animations and the handler
 * delegates before building the body. LoadBehaviors creates a behavior manager with one wander
 * behavior and three spells, and LoadChampionBehaviors adds a fourth spell to that same manager.
 * InitDropTable rebuilds the loot entries and appends more for champions. Every animation comes
 * from one sprite sheet and differs only in its frame points and timing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using Runers.ScreenSystem;
using static Runers.Utilities.Enums;
using Runers.Utilities;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_MasterLightMage : Enemy
    {
        //behaviors
        int behavior_Wander;

        //spells
        int spell_0_Spell_LightSphere;
        /// <summary>
        /// Each holds the index bm.AddSpell returned; spell_3_Spell_HartingsRadiance is assigned
        /// only in LoadChampionBehaviors, so for a regular mage it keeps the int default of 0.
        /// </summary>
        int spell_1_Spell_Lights;
        int spell_2_Spell_Lights_Nova;
        int spell_3_Spell_HartingsRadiance;

        /// <summary>
        /// Runs after the base constructor, so these assignments replace whatever Enemy set for
        /// name, id, speed, health, density, size, experience and entity type.
        /// </summary>
        public Enemy_MasterLightMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Master Light Mage";
            unique_object_id = 33;
            base_move_speed = 20f;
            base_hp = 32f;
            base_density = 1f;
            body_size = .5f;
            xp = 8f;
            entity_type = EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            // The base setup runs first, and the particle and sound handles registered below are
            // then stored in inherited fields.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            // One volume covers all three death clips, and s_hit_volume likewise covers the three
            // grunts.
            s_die_volume = .8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = .8f;

            // Left walk: three frames whose points share the second coordinate 5, with speed .13,
            // Reverse loop behavior and use_movement_multiplier set.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
               "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
               28, 0, 48, 0, 5, 4,
               new Vector2(14f, 32f),
               new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, .13f);
            utm.animations[texture_left].animation_loop_behavior =
                uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            // Same as the left walk except for the frame points; the four walk sets use second
            // coordinates 5, 7, 4 and 6 for left, up, down and right.
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
               "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
               28, 0, 48, 0, 5, 4,
               new Vector2(14f, 32f),
               new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, .13f);
            utm.animations[texture_up].animation_loop_behavior =
                uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, .13f);
            utm.animations[texture_down].animation_loop_behavior =
                uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, .13f);
            utm.animations[texture_right].animation_loop_behavior =
                uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            #region hurt
            // Hurt animations are single frames given a pause of 10 instead of a speed; their
            // points all use second coordinate 8, with first coordinates 1, 3, 0 and 2 for left,
            // up, down and right.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);
            #endregion

            #region cast
            // Cast animations are single frames with second coordinate 9 and a pause of 20, twice
            // the hurt pause; up, right, down and left take first coordinates 3, 2, 0 and 1, the
            // same per-direction values as the hurt set.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(14f, 32f),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);
            #endregion

            // Makes the down-facing walk the default animation.
            utm.SetStandardAnimation(texture_down);

            // Fills the delegate fields with shared handlers chosen to fit what was registered
            // above: four facing sets each for walk, hurt and cast, and three clips each for hit
            // and death.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is built last, once all animations and handlers are set; no collision or
            // separation events are attached to it here.
            CreateStandardBody();
        }

        /// <summary>
        /// Replaces any earlier manager with a new one, then adds the wander behavior and the three
        /// regular spells, keeping the returned indices in the fields so the entries can be
        /// configured below.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Light Sphere is added with 2f as its first numeric argument where the other two
            // spells use 1f; the remaining arguments .5f, -1f, -1f, 0f and 1f are the same for all
            // three.
            spell_0_Spell_LightSphere = bm.AddSpell(
                new Spell_LightSphere(this, false, -1), 2f, .5f, -1f, -1f, 0f, 1f);
            spell_1_Spell_Lights = bm.AddSpell(
               new Spell_Lights(this, false, -1), 1f, .5f, -1f, -1f, 0f, 1f);
            spell_2_Spell_Lights_Nova = bm.AddSpell(
               new Spell_Lights_Nova(this, false, -1), 1f, .5f, -1f, -1f, 0f, 1f);

            // Wander is the only behavior and is given no next_behavior here; only its title and
            // preferred_distance of 15 are set.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].preferred_distance = 15f;
        }

        public override void LoadChampionBehaviors()
        {
            // Adds Hartings Radiance to the bm that LoadBehaviors created, so LoadBehaviors must
            // run first and a champion ends up with four spells; its second numeric argument is 0f
            // where the regular spells use .5f.
            spell_3_Spell_HartingsRadiance = bm.AddSpell(
                new Spell_HartingsRadiance(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f);
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking entries; the three regular entries
            // have first arguments totalling 5 + 5 + 10 = 20.
            ClearDropTable();
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            // Champions keep the regular entries and gain five more totalling 40 + 10 + 10 + 5 + 5
            // = 70, for 90 overall; RuneDropperData(2) and the health pack each appear twice on a
            // champion's table.
            if (is_champion)
            {
                drop_table.AddEntry(40f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
