/*
 * Defines an enemy that roams while casting three fire spells and gains a fourth spell as a
 * champion, which makes it flee before returning to roaming. LoadContent registers sounds,
 * directional walk, hurt and cast animations, and the shared handler functions, then builds the
 * physics body. LoadBehaviors creates the BehaviorManager, its two behaviors and the base spells,
 * and stores the indices it hands back in int fields. LoadChampionBehaviors reads bm and
 * behavior_Wander, so it depends on LoadBehaviors having run first. InitDropTable builds the loot
 * table, with extra entries when is_champion is set.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_MasterFireMage : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior; it is only meaningful after LoadBehaviors has run.
        /// </summary>
        int behavior_Wander;
        int behavior_PhoenixRun;

        /// <summary>
        /// Spell slot indices returned by bm.AddSpell. spell_3 is assigned only in
        /// LoadChampionBehaviors, so it stays 0 for a non-champion.
        /// </summary>
        int spell_0_Spell_MoltenLake;
        int spell_1_Spell_BusterBang;
        int spell_2_Spell_Tracer;
        int spell_3_Spell_PhoenixRain;

        public Enemy_MasterFireMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Master Fire Mage";

            // Numeric id of this enemy type, set after the base constructor has run.
            unique_object_id = 32;

            base_move_speed = 20f;
            base_hp = 32f;
            base_density = 1;
            body_size = .5f;

            xp = 8;

            entity_type = EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = (.8f);

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = (.8f);

            // Every animation reads the same sheet with the same layout arguments and differs only
            // in its frame Points. The four walk cycles each list three frames whose second
            // coordinate picks the direction: 5 left, 7 up, 4 down, 6 right.
            texture_left = utm.RegisterAnimation(
                screen_source.ScreenManager, 
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));
            utm.SetSpeed(
                texture_left,
                .55f);
            // Walk cycles use the Reverse loop behavior and the movement multiplier. The hurt and
            // cast animations below set neither.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7));
            utm.SetSpeed(
                texture_up,
                .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4));
            utm.SetSpeed(
                texture_down,
                .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;


            texture_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6));
            utm.SetSpeed(
                texture_right,
                .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames with second coordinate 8. The first coordinate picks
            // the direction: 0 down, 1 left, 2 right, 3 up.
            texture_hurt_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(1, 8));

            // Hurt frames get a pause of 10. The cast frames below get 20.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(3, 8));

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 8));

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(2, 8));

            utm.SetPause(texture_hurt_right, 10);

            // Cast poses are single frames with second coordinate 9, using the same
            // first-coordinate direction order as the hurt frames.
            texture_cast_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(3, 9));

            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(2, 9));

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 9));

            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(1, 9));

            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk cycle is the default animation.
            utm.SetStandardAnimation(texture_down);


            // These delegates plug the shared base-class handlers into this enemy. The suffixes
            // match the three hit and death sounds and the four directional texture sets
            // registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last, after body_size and base_density have been set in the
            // constructor.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh manager replaces any previous one, so the indices stored below are always
            // relative to this instance.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            behavior_PhoenixRun = bm.AddBehavior();

            // Molten Lake and Buster Bang take identical timing arguments. Tracer differs only in
            // its first two arguments, .1 and .5 instead of 1 and 2.
            spell_0_Spell_MoltenLake = bm.AddSpell(new Spell_MoltenLake(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f);
            spell_1_Spell_BusterBang = bm.AddSpell(new Spell_BusterBang(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f);
            spell_2_Spell_Tracer = bm.AddSpell(new Spell_Tracer(this, false, -1), .1f, .5f, -1f, -1f, 0f, 1f);

            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander keeps the mage at a preferred distance of 15 and does not end merely by
            // finishing.
            bm.behaviors[behavior_Wander].preferred_distance = 15f;
            // Wander has no finishing condition of its own. For champions, LoadChampionBehaviors
            // makes it end when Phoenix Rain is shot, and it then passes to PhoenixRun.
            bm.behaviors[behavior_Wander].ends_on_spell_shoot_next_behavior = behavior_PhoenixRun;
            bm.behaviors[behavior_Wander].ends_at_finished = false;

            bm.behaviors[behavior_PhoenixRun].title = "PhoenixRun";
            // PhoenixRun forbids casting and keeps at least 50 away. After 5 it hands control back
            // to Wander, which closes the loop Wander to PhoenixRun to Wander.
            bm.behaviors[behavior_PhoenixRun].can_shoot = false;
            bm.behaviors[behavior_PhoenixRun].minimum_distance = 50f;
            bm.behaviors[behavior_PhoenixRun].next_behavior = behavior_Wander;
            bm.behaviors[behavior_PhoenixRun].ends_at_time = 5f;
        }



        public override void LoadChampionBehaviors()
        {
            // Phoenix Rain is added to the same manager, so it only exists for champions. Binding
            // it to Wander means casting it is what starts the flee phase.
            spell_3_Spell_PhoenixRain = bm.AddSpell(new Spell_PhoenixRain(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f);
            bm.behaviors[behavior_Wander].ends_on_specific_spell_shoot = spell_3_Spell_PhoenixRain;
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so repeated calls rebuild it rather than stacking
            // entries.
            ClearDropTable();

            // Base drops: two rune entries at weight 5 with RuneDropperData 2 and 1, plus a
            // healthpack at 10.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));

            drop_table.AddEntry(10f, DropTable.DropHealthpack);
            // Champions keep the base entries and add a combiner at 50, runes with data 0 at 10
            // and 2 at 5, and another healthpack at 5.
            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));

                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));

                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
