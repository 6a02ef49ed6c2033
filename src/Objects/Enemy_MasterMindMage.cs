/*
 * Defines an enemy caster. The constructor sets fixed stats, and LoadContent registers its sounds,
 * death particle and twelve animations before building its body. The behavior methods fill a
 * BehaviorManager with a wander behavior and spells. LoadBehaviors must run before
 * LoadChampionBehaviors, because only the former creates bm and the latter adds a third spell to
 * it. InitDropTable rebuilds the loot list from scratch and adds extra entries when is_champion is
 * set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_MasterMindMage : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior, used to look the wander behavior up in bm.behaviors.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// Indices returned by bm.AddSpell; the third is assigned only in LoadChampionBehaviors, so
        /// it stays 0 for regular enemies.
        /// </summary>
        int spell_0_Spell_Disembolden;
        int spell_1_Spell_Adapt;
        int spell_2_Spell_TimeBubble;
        /// <summary>
        /// Sets base stats only; no body exists until LoadContent calls CreateStandardBody.
        /// </summary>
        public Enemy_MasterMindMage(PhysicsGameScreen source, int unique_id_override) :base(source, unique_id_override)
        {
            name = "Master Dark Mage";
            unique_object_id = (int)Utilities.Enums.MasterEnemyList.MasterMindMage;
            base_move_speed = 20f;
            base_hp = 32.0f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 8;
            entity_type = Utilities.Enums.EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three death clips and three hit clips are registered, matching the three-clip sound
            // handlers assigned below.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Walking animations all read the same sheet with the same layout arguments and take
            // three frame cells sharing one Y index (5 left, 7 up, 4 down, 6 right); each gets
            // Reverse looping and the movement multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single cells at Y 8 (X 1 left, 3 up, 0 down, 2 right) held with a
            // pause of 10; the cast poses below use Y 9 with the same X per direction and a pause
            // of 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(28 / 2f, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            // Hooks the base class's three-clip sound handlers and 4D texture handlers to this
            // enemy; every texture field they can read has been assigned above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is built last, after the constructor's stats and all content are in place.
            CreateStandardBody();

        }

        public override void LoadBehaviors()
        {
            // A fresh manager replaces any earlier one, so calling this again discards previously
            // added behaviors and spells.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Both spells are created with setup false and id -1 and get identical AddSpell
            // settings except the third argument: 0.0 for Disembolden and 0.4 for Adapt.
            spell_0_Spell_Disembolden = bm.AddSpell(new Spell_Disembolden(this, false, -1), 1f, 0.0f, -1, -1, 0.0f, 1f);
            spell_1_Spell_Adapt = bm.AddSpell(new Spell_Adapt(this, false, -1), 1f, 0.4f, -1, -1, 0.0f, 1f);

            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander keeps a preferred distance of 13.
            bm.behaviors[behavior_Wander].preferred_distance = 13f;
        }
        public override void LoadChampionBehaviors()
        {
            // Uses bm without creating it, so LoadBehaviors must have run first; the champion
            // spell is appended after the two regular ones.
            spell_2_Spell_TimeBubble = bm.AddSpell(new Spell_TimeBubble(this, false, -1), 1f, 0.0f, -1, -1, 0.0f, 1f);
        }

        public override void InitDropTable()
        {
            // Cleared first so that repeated calls don't stack entries.
            ClearDropTable();
            // Two identical Mind rune entries are added rather than one, so the table holds both.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Mind));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Mind));

            drop_table.AddEntry(10f, DropTable.DropHealthpack);
            // Champions keep the base entries and add two combiner entries (Pierce and Range,
            // passed as the cast modifier's int value), two more Mind rune entries and a second
            // healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(25f, DropTable.DropCombiner, (int)SpellCastData.CastModifierType.Pierce);
                drop_table.AddEntry(25f, DropTable.DropCombiner, (int)SpellCastData.CastModifierType.Range);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Mind));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Mind));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
