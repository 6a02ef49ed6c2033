/*
 * Defines a small minion enemy with id 91 that reuses the rat sprites and sounds, with 5 base hit
 * points and 1 damage. LoadContent registers its sounds and animations, wires the Enemy hook
 * delegates to the four-direction variants, then creates the body and subscribes melee collision.
 * LoadBehaviors gives it one non-moving behaviour titled Photosynthesis and a mini solar charge
 * spell. SeparationEvent lets a bullet hit it again once contact ends, and its drop table is left
 * empty.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using Runers.Objects.Buffs;

using Runers.Objects.Spells;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects
{
    class Enemy_Guardian_Minion : Enemy
    {
        //Behaviors

        int behavior_Photosynthesis;
        
        /// <summary>
        /// Holds the index that AddSpell returns for the mini solar charge.
        /// </summary>
        int spell_0_Spell_Guardian_Mini_SolarCharge;

        Vector2 direction = Vector2.One;

        public Enemy_Guardian_Minion(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Guardian Minion";
            // Enemy_Guardian_Handler.Destroy finds minions by this id and kills them when the boss
            // dies.
            this.unique_object_id = 91;

            this.base_move_speed = 20.0f;

            this.base_hp = 5;

            this.base_density = 1f;

            this.damage = 1;
            this.body_size = 0.5f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            //Actions
            this.s_hit_volume = 0.025f;
            this.s_attack_volume = 0.05f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each walking direction takes seven frames from the rat sheet. The second coordinate
            // runs from 0 to 6, and the first coordinate picks the direction: 3 left, 4 up, 5
            // down, 6 right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(3, 0),
                new Point(3, 1),
                new Point(3, 2),
                new Point(3, 3),
                new Point(3, 4),
                new Point(3, 5),
                new Point(3, 6));
            // All four walking animations use speed 0.13.
            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(4, 0),
                new Point(4, 1),
                new Point(4, 2),
                new Point(4, 3),
                new Point(4, 4),
                new Point(4, 5),
                new Point(4, 6));
            utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(5, 0),
                new Point(5, 1),
                new Point(5, 2),
                new Point(5, 3),
                new Point(5, 4),
                new Point(5, 5),
                new Point(5, 6));
            utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(6, 0),
                new Point(6, 1),
                new Point(6, 2),
                new Point(6, 3),
                new Point(6, 4),
                new Point(6, 5),
                new Point(6, 6));
            utm.SetSpeed(texture_right, 0.13f);

            // Each hurt animation is the single frame at second coordinate 7 of its direction,
            // with a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                new Point(3, 7));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(4, 7));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(5, 7));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, 
                new Point(6, 7));
            utm.SetPause(texture_hurt_right, 10);

            // Down is the animation shown before any direction update.
            utm.SetStandardAnimation(texture_down);

            // The hit, direction and die hooks use the four-direction (4D) and single-sound (1)
            // variants, matching the four walking and hurt animations registered above.
            this.on_hit_sound_function = new Enemy.OnHitSoundFunction(this.OnHitSoundFunction1);
            this.on_hit_texture_function = new Enemy.OnHitTextureFunction(this.OnHitTextureFunction4D);
            this.update_direction_texture_function = new Enemy.UpdateDirectionTextureFunction(this.UpdateDirectionTextureFunction4D);
            this.die_sound_function = new Enemy.DieSoundFunction(this.DieSoundFunction1);
            this.collision_attack_sound_function = new Enemy.CollisionAttackSoundFunction(this.CollisionAttackSoundFunction1);
            this.collision_attack_funtion = new Enemy.CollisionAttackFunction(this.CollisionAttackFunctionStandard);

            // The body must exist before the melee handler can be attached to its OnCollision
            // event.
            CreateStandardBody();
            this.body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Photosynthesis = bm.AddBehavior();
            // The spell is created with setup false and id -1 and is registered in the new
            // behaviour manager.
            spell_0_Spell_Guardian_Mini_SolarCharge = bm.AddSpell(new Spell_Guardian_Mini_SolarCharge(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            
            bm.behaviors[behavior_Photosynthesis].title = "Photosynthesis";
            // The only behaviour has can_move false.
            bm.behaviors[behavior_Photosynthesis].can_move = false;
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // A contact counts only when the category equals Cat3 or Cat11 exactly. These bodies
            // must carry a Bullet in UserData, or the cast throws. Removing its id from
            // recently_hit_by lets the same bullet hit again later.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                this.recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // Clears the drop table and adds nothing, so the minion drops no loot.
            ClearDropTable();
        }
    }
}
