/*
 * Defines a Shadow Assassin enemy that cycles through three behaviors: Chase, Strike and Retreat.
 * Each behavior names the next through next_behavior. Chase closes in and may fire Norlanor
 * Surprise, Strike fires Chakram Sweep for a short window, and Retreat backs off without firing
 * unless the enemy is a champion, which adds Spell_Knife to it. LoadContent registers male hit and
 * death sounds and walk, hurt and cast animations in four directions from one sprite sheet.
 * SeparationEvent removes bullets that stop touching it from recently_hit_by, and InitDropTable
 * sets rune, health and champion-only combiner drops.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Shadow_Assassin : Enemy
    {
        /// <summary>
        /// Indices returned by bm; the behaviors refer to each other through these, so all three
        /// exist before any is configured.
        /// </summary>
        int behavior_Chase;
        int behavior_Strike;
        int behavior_Retreat;
        int spell_0_Spell_ChakramSweep;
        int spell_1_Spell_NorlanorSurprise;
        int spell_2_Spell_Spell_Knife;

        Vector2 direction = Vector2.One;

        public Enemy_Shadow_Assassin(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Shadow Assassin";
            unique_object_id = 53;
            
            base_move_speed = 26f;
            base_hp = 18;
            base_density = 30f;

            damage = 1;
            body_size = 0.5f;
            xp = 6;

            entity_type = Enums.EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

                // Each LoadContent call starts from a fresh, empty spells list.
                spells = new List<Spell>();

                s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
                s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
                s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
                s_die_volume = 0.8f;
                s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
                s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
                s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
                s_hit_volume = 0.8f;

            // All twelve animations share one sheet and the same layout arguments, with rows 0
            // left, 1 right, 2 down and 3 up. Walks use three frames at speed 0.13, and the right
            // walk takes columns 2, 1, 3 in that order.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1), 
                new Point[] { new Point(0,0), new Point(2,0), new Point(1,0) });
            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(1,3), new Point(3,3), new Point(2,3) }); utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(1,2), new Point(3,2), new Point(2,2) }); utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(2,1), new Point(1,1), new Point(3,1) }); utm.SetSpeed(texture_right, 0.13f);

            // Hurt poses are single frames held with SetPause 10; left uses column 3 and the other
            // rows use column 0.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(3,0) });  utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(0,3) }); utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(0,2) }); utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(0,1) }); utm.SetPause(texture_hurt_right, 10);

            // Cast poses are single frames from column 4 of each row, held with SetPause 20.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(4,3) }); utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(4,1) }); utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(4,2) }); utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/ninja", 28, 2, 36, 2, 5, 4, new Vector2(-1),
                new Point[] { new Point(4,0) }); utm.SetPause(texture_cast_left, 20);

            // Down is the standard animation.
            utm.SetStandardAnimation(texture_down);


                // Unlike the light elemental, the hurt and cast texture hooks are set too, which
                // connects the hurt and cast animations above.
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

            // All three behaviors are added before any is configured, because each next_behavior
            // must point at an index that already exists.
            behavior_Chase = bm.AddBehavior();
            behavior_Strike = bm.AddBehavior();
            behavior_Retreat = bm.AddBehavior();

            // Both spells get identical AddSpell arguments, stored as given.
            spell_0_Spell_ChakramSweep = bm.AddSpell(new Spell_ChakramSweep(this, false, -1), 1, 0, -1, -1, 0, 1);
            spell_1_Spell_NorlanorSurprise = bm.AddSpell(new Spell_NorlanorSurprise(this, false, -1), 1, 0, -1, -1, 0, 1);

            // Chase may fire only Norlanor Surprise, with a maximum_distance of 7, a look_speed of
            // 4.5 and direction checks every 0.1. It also ends once the target is inside the range
            // bound, so Strike follows in every case.
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_NorlanorSurprise);
            bm.behaviors[behavior_Chase].maximum_distance = 7;
            bm.behaviors[behavior_Chase].look_speed = 4.5f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Strike;
            // Chase ends early once Norlanor Surprise is fired, and goes straight to Strike.
            bm.behaviors[behavior_Chase].ends_on_spell_shoot = true;
            bm.behaviors[behavior_Chase].ends_on_specific_spell_shoot = spell_1_Spell_NorlanorSurprise;
            bm.behaviors[behavior_Chase].ends_on_spell_shoot_next_behavior = behavior_Strike;
            bm.behaviors[behavior_Chase].ends_if_inside_range_bound = true;

            // Strike fires only Chakram Sweep and turns at look_speed 7. It ends at ends_at_time 1
            // or once the target leaves the range bound, then hands over to Retreat.
            bm.behaviors[behavior_Strike].title = "Strike";
            bm.behaviors[behavior_Strike].can_shoot_spells.Add(spell_0_Spell_ChakramSweep);
            bm.behaviors[behavior_Strike].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Strike].new_target_closest_hostile = true;
            bm.behaviors[behavior_Strike].ends_at_time = 1;
            bm.behaviors[behavior_Strike].look_speed = 7;
            bm.behaviors[behavior_Strike].next_behavior = behavior_Retreat;

            // Retreat keeps a minimum_distance of 19 while strafing relative to the target and
            // fires nothing. After ends_at_time 7 it returns to Chase, which closes the loop.
            bm.behaviors[behavior_Retreat].title = "Retreat";
            bm.behaviors[behavior_Retreat].minimum_distance = 19;
            bm.behaviors[behavior_Retreat].strafes = true;
            bm.behaviors[behavior_Retreat].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Retreat].moves_regarding_target = true;
            bm.behaviors[behavior_Retreat].can_shoot = false;
            bm.behaviors[behavior_Retreat].ends_at_time = 7;
            bm.behaviors[behavior_Retreat].new_target_closest_hostile = true;



            
        }

        public override void LoadChampionBehaviors()
        {
            // Needs bm and behavior_Retreat from LoadBehaviors, so it must run after it. The Knife
            // gets its own AddSpell arguments, including 7 where the other two spells pass -1.
            spell_2_Spell_Spell_Knife = bm.AddSpell(new Spell_Knife(this, false, -1), 0.8f, 1.3f, -1, 7, 0, 1);

            // Retreat's can_shoot is turned back on so that the Knife added to its list can fire;
            // champions therefore attack while backing off.
            bm.behaviors[behavior_Retreat].can_shoot = true;
            bm.behaviors[behavior_Retreat].can_shoot_spells.Add(spell_2_Spell_Spell_Knife);
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Only bodies in Cat3 or Cat11 are handled, and their UserData must be a Bullet, or
            // the cast throws.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                // Once that body stops touching, its id is no longer found in recently_hit_by.
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // Cleared first so that repeated calls don't stack entries.
            ClearDropTable();
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(2));

            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            // Champions keep the three base entries and add a combiner with argument 3, where the
            // light elemental passes 2, plus more runes and another health pack.
            if (is_champion)
            {
                drop_table.AddEntry(60f, DropTable.DropCombiner, 3);

                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);

            }
        }
    }
}
