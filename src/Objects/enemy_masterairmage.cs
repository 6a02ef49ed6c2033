/*
 * Implements an air mage enemy with 32 hit points and 8 xp, drawn from the novice air mage sprite
 * sheet. LoadContent registers three death sounds, three hit sounds, and four walk, four hurt and
 * four cast animations, all cut from that one sheet. It then wires the four-direction texture and
 * sound callbacks and creates the body. LoadBehaviors adds a single Wander behavior and three wind
 * spells. Champions get a fourth spell through LoadChampionBehaviors, which uses the bm built in
 * LoadBehaviors. InitDropTable rebuilds the drop entries and adds five more when the mage is a
 * champion.
 */
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;

/// <summary>
/// A standard enemy.
/// </summary>
namespace Runers.Objects
{
    class Enemy_MasterAirMage : Enemy
    {
        /// <summary>
        /// Indices returned by bm; they stay -1 until LoadBehaviors runs, or LoadChampionBehaviors
        /// in the case of the clouds spell.
        /// </summary>
        int behavior_Wander = -1;
        int spell_0_Spell_WhiskingWinds = -1;
        int spell_1_Spell_WindAura = -1;
        int spell_2_Spell_UnstableGust = -1;
        int spell_3_Spell_NacreoussClouds = -1;



        public Enemy_MasterAirMage(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            this.name = "Master Air Mage";
            this.unique_object_id = 29;

            this.base_move_speed = 20;
            this.base_hp = 32;
            this.base_density = 1;
            this.body_size = 0.5f;
            this.xp = 8;
            this.entity_type = Utilities.Enums.EntityType.RunicMage;
        }

        /// <summary>
        /// Load per-enemy static graphic content which is not procedural.
        /// </summary>
        override public void LoadContent()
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

            
            
            // The animations differ only in their Point lists. The walk cycles each take three
            // points that share a second coordinate: 5 for left, 7 for up, 4 for down and 6 for
            // right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // Each walk animation gets speed 0.55, Reverse looping and the movement multiplier;
            // the hurt and cast poses below get only a pause value.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single points with second coordinate 8 and a pause of 10. Their first
            // coordinate is 1 for left, 3 for up, 0 for down and 2 for right.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses use second coordinate 9 with the same first coordinate for each direction
            // as the hurt poses. Their pause is 20, twice the hurt pause.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_air_mage/novice_air_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();

        }

        public override void LoadBehaviors()
        {


            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            spell_0_Spell_WhiskingWinds = bm.AddSpell(new Spell_WhiskingWinds(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_1_Spell_WindAura = bm.AddSpell(new Spell_WindAura(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            // Unstable Gust is the only spell added with a nonzero third argument, 0.8; the other
            // arguments match those of the other two spells.
            spell_2_Spell_UnstableGust = bm.AddSpell(new Spell_UnstableGust(this, false, -1), 1, 0.8f, -1, -1, 0, 1, null);

            bm.behaviors[behavior_Wander].title = "Wander";
            // No next behavior is set, and Wander is the only behavior added.
            bm.behaviors[behavior_Wander].preferred_distance = 16;
        }

        public override void LoadChampionBehaviors()
        {
            // Only champions get Nacreous Clouds. This call uses bm, so LoadBehaviors must have
            // run first or bm is not yet set.
            spell_3_Spell_NacreoussClouds = bm.AddSpell(new Spell_NacreoussClouds(this, false, -1), 1, 0, -1, -1, 0, 1, null);
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again rebuilds the entries instead of
            // stacking them.
            ClearDropTable();

            // The two rune entries differ only in their RuneDropperData argument, 1 and 0, and
            // both use a first argument of 5.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // is_champion is read when this runs, so the extra entries appear only if the champion
            // flag is already set.
            if (is_champion)
            {
                // Champions add two combiner entries with arguments 3 and 2, another rune with
                // data 0, a rune with data 2 and a second healthpack entry.
                drop_table.AddEntry(40, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

    }
}
