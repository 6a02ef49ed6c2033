/*
 * Defines a ranged elemental enemy that switches between chasing and strafing while it fires one
 * magma-laser spell. LoadContent registers three death sounds and three hurt sounds, plus four
 * directional animations cut from one sheet, and LoadBehaviors links the Chase and Strafe
 * behaviors into a loop. Melee collision damage is wired through CollisionEventMelee.
 * InitDropTable builds a base set of drop entries and adds extra ones when the enemy is a
 * champion.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects
{
    internal class Enemy_Fire_Spirit : Enemy
    {
        private Vector2 direction = Vector2.One;
        private int behavior_Chase;
        private int behavior_Strafe;
        private int spell_0_Spell_MagmaLazer;

        public Enemy_Fire_Spirit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override) 
        {
            this.name = "Fire Spirit";
            this.unique_object_id = 50;
            this.base_move_speed = 26;
            this.base_hp = 17;
            this.base_density = 30;
            this.damage = 1;
            this.body_size = .5f;
            this.xp = 7;
            // entity_type is set to Elemental, unlike the default enemy setup, so checks on entity
            // type treat this enemy as an elemental.
            this.entity_type = Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = .8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 1;
            // Each direction uses a different row of the same sheet and frames 0 to 2 of that row:
            // left is row 1, up is row 3, down is row 0 and right is row 2. Every direction shares
            // the .07 speed and Reverse looping.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/fire_elemental_temp", 16, 32, 5, 4, new Microsoft.Xna.Framework.Point(0, 1), new Microsoft.Xna.Framework.Point(1, 1), new Microsoft.Xna.Framework.Point(2, 1));
            utm.SetSpeed(texture_left, .07f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/fire_elemental_temp", 16, 32, 5, 4, new Microsoft.Xna.Framework.Point(0, 3), new Microsoft.Xna.Framework.Point(1, 3), new Microsoft.Xna.Framework.Point(2, 3));
            utm.SetSpeed(texture_up, .07f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/fire_elemental_temp", 16, 32, 5, 4, new Microsoft.Xna.Framework.Point(0, 0), new Microsoft.Xna.Framework.Point(1, 0), new Microsoft.Xna.Framework.Point(2, 0));
            utm.SetSpeed(texture_down, .07f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/fire_elemental_temp", 16, 32, 5, 4, new Microsoft.Xna.Framework.Point(0, 2), new Microsoft.Xna.Framework.Point(1, 2), new Microsoft.Xna.Framework.Point(2, 2));
            utm.SetSpeed(texture_right, .07f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.SetStandardAnimation(texture_down);
            // Uses the three-sound hit and death variants, which matches the three hurt sounds and
            // three death sounds registered above. The 4D direction function picks among the four
            // directional animations.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            CreateStandardBody();
            // Collisions go to CollisionEventMelee, so touching the body is handled as a melee
            // hit.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            behavior_Strafe = bm.AddBehavior();
            // The magma laser is attached through the behavior manager. The spells list created in
            // LoadContent stays empty.
            spell_0_Spell_MagmaLazer = bm.AddSpell(new Runers.Objects.Spells.Spell_MagmaLazer(this, false, -1), 1, 0, -1, -1, 2, 1, null);
            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase ends once the target is inside its range bound and hands over to Strafe.
            bm.behaviors[behavior_Chase].maximum_distance = 16;
            bm.behaviors[behavior_Chase].look_speed = 4.5f;
            bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Strafe;
            // This flag, together with next_behavior, is what moves Chase into Strafe.
            bm.behaviors[behavior_Chase].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Strafe].title = "Strafe";
            // Strafe keeps a preferred distance of 14 inside a maximum of 16. When the target
            // leaves the range bound it hands back to Chase, which closes the loop.
            bm.behaviors[behavior_Strafe].strafes = true;
            bm.behaviors[behavior_Strafe].maximum_distance = 16;
            bm.behaviors[behavior_Strafe].preferred_distance = 14;
            bm.behaviors[behavior_Strafe].new_target_closest_hostile = true;
            bm.behaviors[behavior_Strafe].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Strafe].ends_if_outside_range_bound = true;
        }

        /// <summary>
        /// Left empty, so becoming a champion changes no behavior here, and the base version is not
        /// called.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }


        /// <summary>
        /// Same rule as other enemies: only category 3 or 11 bodies are handled, and their UserData
        /// must be a Bullet for the cast to succeed.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if(b.Body.CollisionCategories == Category.Cat3 ||
                b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        /// <summary>
        /// The table is cleared first, so calling this again rebuilds it without duplicate entries.
        /// The first AddEntry argument is a weight or chance read by DropTable, and the rune
        /// entries pass RuneDropperData with 1, 0 or 2.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // Champions keep the three base entries and get four more: a combiner entry, two more
            // rune entries and a second health-pack entry.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

    }
}
