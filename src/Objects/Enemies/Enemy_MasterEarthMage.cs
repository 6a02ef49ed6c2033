/*
 * Defines an enemy that sets its fixed stats in the constructor, then builds its walk, hurt and
 * cast animations from one sprite sheet and creates its physics body in LoadContent. LoadBehaviors
 * creates a single Wander behavior that casts only Guided Stones on its own. Solar Charge and
 * Fortify are held back and fired together from the on-hurt callback when both are ready.
 * LoadChampionBehaviors adds Gaia's Protection to that same behavior and must run after
 * LoadBehaviors, because it uses the manager and behavior index created there. InitDropTable
 * rebuilds the drop list and adds extra entries for champions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Common.Decomposition;

namespace Runers.Objects.Enemies
{
    class Enemy_MasterEarthMage : Enemy
    {
        #region data

        /// <summary>
        /// Index returned by bm.AddBehavior for the only behavior this enemy defines; LoadBehaviors
        /// uses it to configure that behavior and LoadChampionBehaviors uses it to extend it.
        /// </summary>
        int behavior_Wander;
        /// <summary>
        /// Indices into bm.spells returned by AddSpell; BehaviorOnHurt reads readiness through the
        /// Solar Charge and Fortify indices, and the champion index is set only when
        /// LoadChampionBehaviors runs.
        /// </summary>
        int spell_0_Spell_Guided_Stones;
        int spell_1_Spell_SolarCharge;
        int spell_2_Spell_Fortify;
        int spell_3_Spell_GaiasProtection; // Champion

        #endregion

        public Enemy_MasterEarthMage(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Master Earth Mage";
            unique_object_id = 31;
            base_move_speed = 20;
            base_hp = 32;
            base_density = 1;
            body_size = 0.5f;
            xp = 8;
            entity_type = Utilities.Enums.EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Every animation uses the same sheet, layout arguments and origin (14, 32), and only
            // the Point list differs; walking uses three cells whose second coordinate is 5, 7, 4
            // and 6 for left, up, down and right, played in Reverse loop mode with speed tied to
            // movement.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt animations are single cells with second coordinate 8 held by a pause of 10,
            // while the cast animations below use coordinate 9 with a pause of 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // Walking down is the animation used as the standard one.
            utm.SetStandardAnimation(texture_down);

            // Hands the base class the delegates it calls on hit, on spell cast, on direction
            // change and on death.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager is created on every load, so behaviors and spells registered
            // by an earlier load are discarded.
            this.bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            spell_0_Spell_Guided_Stones = bm.AddSpell(new Runers.Objects.Spells.Spell_Guided_Stones(this, false, -1), 1f, 1.0f, -1f, -1f, 0.0f, 1.0f);
            // Solar Charge and Fortify are registered but not added to any behavior's
            // can_shoot_spells, so they are cast only through BehaviorOnHurt.
            spell_1_Spell_SolarCharge = bm.AddSpell(new Runers.Objects.Spells.Spell_SolarCharge(this, false, -1), 1f, 0.0f, -1f, -1f, 0.0f, 1.0f);
            spell_2_Spell_Fortify = bm.AddSpell(new Runers.Objects.Spells.Spell_Fortify(this, false, -1), 1f, 7.0f, -1f, -1f, 0.0f, 1.0f);

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_0_Spell_Guided_Stones);
            bm.behaviors[behavior_Wander].preferred_distance = 20; // We want a lot of space, immobility makes it better to stand still
            // Damage taken while in Wander is routed to BehaviorOnHurt.
            bm.behaviors[behavior_Wander].on_hurt_callback = BehaviorOnHurt;
        }

        public override void LoadChampionBehaviors()
        {
            // Appends to the Wander behavior rather than adding a new one, so a champion casts
            // Guided Stones and Gaia's Protection from the same state.
            spell_3_Spell_GaiasProtection = bm.AddSpell(new Spell_GaiasProtection(this, false, -1), 1, 0.0f, -1f, -1f, 0.0f, 1.0f);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_3_Spell_GaiasProtection);
        }

        void BehaviorOnHurt(float amount, RemoveHealthType type)
        {
            // Both spells must be ready, so if either is not ready neither fires; when both are
            // ready, Solar Charge is forced first and Fortify second on the current behavior.
            if (bm.spells[spell_2_Spell_Fortify].spell.ready && bm.spells[spell_1_Spell_SolarCharge].spell.ready)
            {
                bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_1_Spell_SolarCharge);
                bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_Fortify);
            }
        }

        public override void InitDropTable()
        {
            // Clearing first means calling this again rebuilds the table instead of stacking
            // duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            if (is_champion)
            {
                // Champions get a combiner entry (50, argument 3) plus repeat entries for
                // RuneDropperData(0), RuneDropperData(2) and DropHealthpack, which then appear
                // twice in a champion's table, while RuneDropperData(1) appears once.
                drop_table.AddEntry(50, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
