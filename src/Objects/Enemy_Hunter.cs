/*
 * Defines the Hunter, a humanoid enemy whose AI cycles through three behaviors: laying traps,
 * shooting, and closing distance. The constructor sets its base stats. LoadContent registers its
 * sounds, its directional walk, hurt and cast animations, and its texture and sound hooks, then
 * builds the physics body. LoadBehaviors creates the behavior manager with the three behaviors and
 * their spells, and LoadChampionBehaviors adds one more spell to that same manager. InitDropTable
 * rebuilds the loot table, and champions get extra entries.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects
{
    /// <summary>
    /// Holds the behavior and spell indices returned by the behavior manager, so the behavior setup
    /// can refer to each entry by name instead of by position.
    /// </summary>
    class Enemy_Hunter : Enemy
    {
        // Behaviors
        int
            behavior_Trap,
            behavior_Shoot,
            behavior_Transition,

            spell_0_Spell_Elemental_Mine,
            spell_1_Spell_Entanglement,
            spell_2_Spell_KineticBolt,
            spell_3_Spell_ThornBush;
        Vector2 direction = Vector2.One;

        /// <summary>
        /// Sets fixed stats only. Sprites, sounds and the body come later, in LoadContent.
        /// </summary>
        public Enemy_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Hunter";
            unique_object_id = 51;
            base_move_speed = 26f;
            base_hp = 20f;
            base_density = 30f;
            damage = 1f;
            body_size = 0.5f;
            xp = 5;
            entity_type = Utilities.Enums.EntityType.Humanoid;
        }

        /// <summary>
        /// Calls base.LoadContent first, then fills in the Hunter-specific particles, sounds,
        /// animations and hooks. The body is created last so the collision handler can be attached
        /// to it.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle(@"particles/xml/enemy_die");
            
            // Starts with an empty spell list. The Hunter's spells are registered with the
            // behavior manager in LoadBehaviors.
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Every animation reads the same sheet with the same layout arguments and differs only
            // in its frame cells. Walk animations use three cells and play at speed 0.13.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(0, 0), new Point(2, 0), new Point(1, 0) });
            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(1, 3), new Point(3, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(1, 2), new Point(3, 2), new Point(2, 2) });
            utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(2, 1), new Point(1, 1), new Point(3, 1) });
            utm.SetSpeed(texture_right, 0.13f);

            // Hurt poses are single frames held with a pause of 10, while the cast poses below are
            // held with a pause of 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(3, 0) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(0, 3) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(0, 2) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(0, 1) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(4, 3) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(4, 1) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(4, 2) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/hunter", 28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f), new[] { new Point(4, 0) });
            utm.SetPause(texture_cast_left, 20);

            // Makes the downward walk the default animation.
            utm.SetStandardAnimation(texture_down);

            // These hooks pick the hit sound from three variants, switch hurt and cast sprites by
            // facing direction, update walk sprites for four directions, and pick the death sound
            // from three variants.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            // The body must exist before the melee collision handler can be subscribed to it.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
        }

        /// <summary>
        /// Builds a three-step loop: Trap, then Shoot, then Transition, then back to Trap.
        /// AddBehavior and AddSpell return indices, and those indices are stored so later lines can
        /// look up each entry.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Trap = bm.AddBehavior();
            behavior_Shoot = bm.AddBehavior();
            behavior_Transition = bm.AddBehavior();
            
            // The two trap spells share identical parameters. The kinetic bolt uses a different
            // set.
            spell_0_Spell_Elemental_Mine = bm.AddSpell(new Spells.Spell_Elemental_Mine(this, false, -1), 1f, 0f, -1f, 8f, 4f, 1f, null); // Spell
            spell_1_Spell_Entanglement = bm.AddSpell(new Spells.Spell_Entanglement(this, false, -1), 1f, 0f, -1f, 8f, 4f, 1f, null); // Spell
            spell_2_Spell_KineticBolt = bm.AddSpell(new Spells.Spell_KineticBolt(this, false, -1), 1f, 1.3f, -1f, -1f, 0f, 1f, null); // Spell

            
            // Trap can cast either trap spell. It hands over to Shoot as soon as it casts one, or
            // once the target is inside its range bound.
            bm.behaviors[behavior_Trap].title = "Trap";
            bm.behaviors[behavior_Trap].can_shoot_spells.Add(spell_0_Spell_Elemental_Mine);
            bm.behaviors[behavior_Trap].can_shoot_spells.Add(spell_1_Spell_Entanglement);
            bm.behaviors[behavior_Trap].look_speed = 4.5f;
            bm.behaviors[behavior_Trap].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Trap].new_target_closest_hostile = true;
            bm.behaviors[behavior_Trap].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Trap].next_behavior = behavior_Shoot;
            bm.behaviors[behavior_Trap].ends_on_spell_shoot = true;
            bm.behaviors[behavior_Trap].ends_on_spell_shoot_next_behavior = behavior_Shoot;
            bm.behaviors[behavior_Trap].ends_if_inside_range_bound = true;

            // Shoot fires kinetic bolts and strafes when at its preferred distance of 17. It moves
            // on to Transition after 8 on its timer, or earlier once it is outside its range
            // bound.
            bm.behaviors[behavior_Shoot].title = "Shoot";
            bm.behaviors[behavior_Shoot].can_shoot_spells.Add(spell_2_Spell_KineticBolt);
            bm.behaviors[behavior_Shoot].strafe_direction = 1;
            bm.behaviors[behavior_Shoot].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Shoot].preferred_distance = 17;
            bm.behaviors[behavior_Shoot].new_target_closest_hostile = true;
            bm.behaviors[behavior_Shoot].next_behavior = behavior_Transition;
            bm.behaviors[behavior_Shoot].ends_at_time = 8f;
            bm.behaviors[behavior_Shoot].ends_if_outside_range_bound = true;
            
            // Transition keeps firing bolts with a maximum distance of 8. It returns to Trap once
            // inside its range bound, which closes the loop.
            bm.behaviors[behavior_Transition].title = "Transition";
            bm.behaviors[behavior_Transition].can_shoot_spells.Add(spell_2_Spell_KineticBolt);
            bm.behaviors[behavior_Transition].maximum_distance = 8f;
            bm.behaviors[behavior_Transition].new_target_closest_hostile = true;
            bm.behaviors[behavior_Transition].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Transition].next_behavior = behavior_Trap;
            bm.behaviors[behavior_Transition].ends_if_inside_range_bound = true;
        }

        /// <summary>
        /// Uses the bm created by LoadBehaviors, so it must run after that method or bm is still
        /// null.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_3_Spell_ThornBush = bm.AddSpell(new Spells.Spell_ThornBush(this, false, -1), 1f, 0f, -1f, 11f, 4f, 1f, null); // Spell
        }

        /// <summary>
        /// When a fixture in category Cat3 or Cat11 separates from the Hunter, the Hunter removes
        /// that bullet's unique instance id from recently_hit_by. The cast assumes the other body's
        /// UserData is a Bullet.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }


        /// <summary>
        /// Inits the A non set drop table.
        /// </summary>
        public override void InitDropTable()
        {
            // Clears the table first, so calling this again rebuilds the table instead of adding
            // duplicate entries.
            ClearDropTable();
            // Every Hunter gets three entries, with values 2 and 3 for runes and 7 for a
            // healthpack. A champion adds four more, for seven in total.
            drop_table.AddEntry( 2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry( 3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry( 7, DropTable.DropHealthpack);
            // is_champion has to be set before this runs for the extra entries to be added.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry( 5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry( 5, DropTable.DropHealthpack);
            }
        }
    }
}
