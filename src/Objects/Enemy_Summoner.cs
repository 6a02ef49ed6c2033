/*
 * Defines a humanoid caster enemy that never walks: its single Chase behavior has can_move off and
 * retargets the closest hostile while the behavior manager casts Void Beast, and champions also
 * get The Grudge. LoadContent loads death and hurt sounds and twelve four-direction animations for
 * walking, being hurt and casting, then hands them to the 4D texture functions and builds the
 * body. SeparationEvent clears bullets from recently_hit_by when they stop touching, and
 * InitDropTable fills the loot table with champion extras.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics;
using Runers;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Summoner : Enemy
    {
        private int behavior_Chase;
        private int spell_0_Spell_VoidBeast;
        private int spell_0_Spell_TheGrudge;

        private Vector2 direction = Vector2.One;

        #region Creation

        public Enemy_Summoner(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Summoner";
            unique_object_id = 52;

            base_move_speed = 26;
            base_hp = 19;
            // Density 30 is the highest of the enemies here, against 11 for the crawler and 1 for
            // the treant.
            base_density = 30f;
            damage = 1;
            body_size = 0.5f; // Radius
            xp = 5;

            entity_type = EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Sheet rows map to directions: left 0, right 1, down 2, up 3; walk frames are listed
            // out of column order, for example 0, 2, 1 for left.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(0, 0),
                new Point(2, 0),
                new Point(1, 0));

            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(1, 3),
                new Point(3, 3),
                new Point(2, 3));
            utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(1, 2),
                new Point(3, 2),
                new Point(2, 2));
            utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(2, 1),
                new Point(1, 1),
                new Point(3, 1));
            utm.SetSpeed(texture_right, 0.13f);

            // Hurt poses are single frames held with SetPause(10); left uses column 3 while up,
            // down and right use column 0.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(3, 0));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(0, 3));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(0, 2));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(0, 1));
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses all sit in column 4 and get SetPause(20), twice the hurt poses' 10.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(4, 3));
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(4, 1));
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(4, 2));
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/summoner", 28, 2, 36, 2, 5, 4, new Vector2(-1, -1),
                new Point(4, 0));
            utm.SetPause(texture_cast_left, 20);

            // The downward walk is the default pose.
            utm.SetStandardAnimation(texture_down);

            // Function pointers
            on_hit_sound_function = OnHitSoundFunction3;
            // The 4D hurt, cast and direction functions pick among the four-direction animations
            // registered above.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // Unlike the crawler and treant, no OnCollision melee handler or collision attack
            // function is attached here.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // LoadBehaviors must run before LoadChampionBehaviors, which adds to the manager
            // created here.
            bm = new BehaviorManager();

            // Behaviors
            behavior_Chase = bm.AddBehavior();

            // Spells
            spell_0_Spell_VoidBeast = bm.AddSpell(new Spell_VoidBeast(this, false, -1), 1.0f, 2.0f, -1.0f, -1.0f, 0f, 1f, null);

            // Behavior settings

            // Chase
            bm.behaviors[behavior_Chase].title = "Chase";
            // can_move false keeps the summoner from walking toward its target, leaving spells as
            // its only action.
            bm.behaviors[behavior_Chase].can_move = false;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
        }

        public override void LoadChampionBehaviors()
        {
            // The Grudge joins Void Beast in the same manager, so a champion has two spells; bm is
            // null until LoadBehaviors runs.
            spell_0_Spell_TheGrudge = bm.AddSpell(new Spell_TheGrudge(this, false, -1), 0.8f, 1.3f, -1.0f, -1.0f, 0f, 1f, null);
        }

        #endregion

        #region Misc

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Only bodies in Cat2 or Cat11 count, and both must carry a Bullet in UserData, or the
            // as-cast yields null and reading unique_instance_id throws.
            if (b.Body.CollisionCategories == Category.Cat2 || b.Body.CollisionCategories == Category.Cat11)
            {
                // Removal is keyed by the bullet's unique_instance_id, so each separation clears
                // just that one bullet's entry.
                recently_hit_by.Remove((b.Body.UserData as Bullet).unique_instance_id);
            }
        }

        #endregion



        #region Drops

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking entries.
            ClearDropTable();
            // Base entries differ from the crawler's and treant's: rune data 2 at 5 and rune data
            // 1 at 10, plus a health pack at 7.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            if (is_champion == true)
            {
                // Champions pass 3 to the combiner drop where the crawler and treant pass 2.
                drop_table.AddEntry(50f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        #endregion
    }
}
