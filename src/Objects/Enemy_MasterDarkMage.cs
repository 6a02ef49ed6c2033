/*
 * A ranged caster enemy that wanders and casts dark spells. LoadContent registers sounds and
 * four-direction walk, hurt and cast animations from one sheet, wires the matching 4-direction
 * texture and three-clip sound delegates, and creates the body. LoadBehaviors builds the Wander
 * behavior and three spells, and LoadChampionBehaviors adds a fourth spell to that same behavior.
 * BehaviorOnHurt casts the cloak spell when the mage is struck by a bullet or by touch, and
 * InitDropTable builds its loot, with extra entries for champions.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.Objects.Spells;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_MasterDarkMage : Enemy
    {
        #region Fields
        /// <summary>
        /// Index of the only behavior; LoadChampionBehaviors and the spell lists are reached
        /// through it.
        /// </summary>
        int behavior_Wander;
        /// <summary>
        /// These are indices into bm.spells returned by AddSpell; spell_3 is assigned only when
        /// LoadChampionBehaviors runs.
        /// </summary>
        int spell_0_Spell_DarkScythe;
        int spell_1_Spell_Darkbow;
        int spell_2_Spell_CloakOfShadows;
        int spell_3_Spell_SpiritSorcerer;
        #endregion

        #region Initialization
        public Enemy_MasterDarkMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Master Dark Mage";
            unique_object_id = 30;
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

            // The walk animations use rows 4-7 of the novice dark mage sheet, columns 0-2: row 4
            // down, 5 left, 6 right, 7 up. All run at speed 0.55 with Reverse looping and
            // use_movement_multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] {   new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Each hurt pose is a single frame from row 8 (column 0 down, 1 left, 2 right, 3 up),
            // held with SetPause 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // The cast poses come from row 9 in the same column order as the hurt row, held with
            // SetPause 20, twice the hurt value.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            utm.SetStandardAnimation(texture_down);

            // The 4D texture delegates match the four directional sets registered above, and the
            // '3' sound delegates match the three hit clips and three death clips.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // No OnCollision handler is attached to the body after it is created here, unlike
            // enemies that hook CollisionEventMelee.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            // The three spells are created with setup false and id -1 and registered with bm. The
            // indices returned are what the behavior's spell list and BehaviorOnHurt use.
            spell_0_Spell_DarkScythe = bm.AddSpell(new Spell_DarkScythe(this, false, -1), 1, 0.5f, -1, -1, 0, 1, null);
            spell_1_Spell_Darkbow = bm.AddSpell(new Spell_Darkbow(this, false, -1), 1, 1, -1, -1, 0, 1, null);
            // CloakOfShadows is registered but not added to Wander's can_shoot_spells; it is cast
            // from BehaviorOnHurt instead.
            spell_2_Spell_CloakOfShadows = bm.AddSpell(new Spell_CloakOfShadows(this, false, -1), 1, 0, -1, -1, 0, 1, null);

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_0_Spell_DarkScythe);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_1_Spell_Darkbow);
            bm.behaviors[behavior_Wander].minimum_distance = 10;
            bm.behaviors[behavior_Wander].preferred_distance = 15;
            // Hooks BehaviorOnHurt into the behavior, so it receives the damage amount and type
            // when the mage is hurt.
            bm.behaviors[behavior_Wander].on_hurt_callback = BehaviorOnHurt;
        }

        public override void LoadChampionBehaviors()
        {
            // This uses bm and behavior_Wander from LoadBehaviors, so it must run after that
            // method. The new spell joins Wander's list, so a champion may cast it alongside the
            // scythe and the bow.
            spell_3_Spell_SpiritSorcerer = bm.AddSpell(new Spell_SpiritSorcerer(this, false, -1), 1, 0, -1, -1, 6, 1, null);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_3_Spell_SpiritSorcerer);
        }

        void BehaviorOnHurt(float amount, RemoveHealthType type)
        {
            // Only bullet and touch damage trigger the cloak, whatever the amount; other
            // RemoveHealthType values leave it alone.
            if (type == RemoveHealthType.Bullet || type == RemoveHealthType.Touch)
            {
                // Shoot is called directly on the spell object, outside the behavior's own spell
                // choice, and the float it returns is discarded.
                bm.spells[spell_2_Spell_CloakOfShadows].spell.Shoot();
            }
        }
        #endregion

        public override void InitDropTable()
        {
            // Clearing first means a second call does not duplicate entries.
            ClearDropTable();

            // The base loot has two rune entries (RuneDropperData 1 and 0), each with first
            // argument 5, and a health pack entry with 10.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);//health
            
            // On top of the base loot, champions add two combiner entries (arguments 3 and 2),
            // rune entries of types 0 and 2, and a second health pack entry.
            if (is_champion == true)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
