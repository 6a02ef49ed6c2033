/*
 * Defines a stationary laboratory enemy that holds one shock-array spell and never walks toward
 * its target. The constructor sets its stats. LoadContent registers its sounds, its animations and
 * its body, and wires the hit, texture and death callbacks. LoadBehaviors gives it a single
 * "Shocking" behavior that owns the spell. When a bullet separates from it, that bullet's id is
 * cleared from recently_hit_by, and it drops nothing.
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
    class Enemy_Ancient_Laboratory_Rod : Enemy
    {
        private Vector2 direction = Vector2.One;

        private int behavior_Shocking;
        private int spell_0_Spell_Ancient_Laboratory_Shock_Array;

        public Enemy_Ancient_Laboratory_Rod(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Ancient Laboratory Rod";
            this.unique_object_id = 78;
            this.base_move_speed = 20;
            this.base_hp = 5;
            // The very high density, together with immune_to_forces, is what keeps the rod in
            // place when it is hit or pushed.
            this.base_density = 100000;
            this.immune_to_forces = true;
            this.damage = 1;
            this.body_size = .3f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();
            s_hit_volume = .2f;
            s_attack_volume = .05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/laboratory_pillar_hurt");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/laboratory_pillar_hurt");
            // The idle animation plays frames 0, 1, 2 and then 1 again, so it swings back and
            // forth across the three frames instead of jumping from the last frame to the first.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_rod", 26, 26, 3, 1,
                new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0));
            utm.SetSpeed(texture_down, .2f);
            // The hurt animation switches between frames 0 and 2 four times and runs faster (.5
            // against .2), which makes the rod flash.
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_rod", 26, 26, 3, 1, 
                new Point(0, 0), new Point(2, 0), new Point(0, 0), new Point(2, 0), new Point(0, 0), new Point(2, 0), new Point(0, 0), new Point(2, 0));
            utm.SetSpeed(texture_hurt_down, .5f);
            utm.SetStandardAnimation(texture_down);
            on_hit_sound_function = new OnHitSoundFunction(LaboratoryOnHitSound);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction1D);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
        }

        /// <summary>
        /// Scales damage_taken by 20 before turning it into a volume, then multiplies by
        /// s_hit_volume (.2). For example, a hit of .05 is passed on as 1. Pitch is randomised
        /// between -.5 and .5.
        /// </summary>
        protected void LaboratoryOnHitSound(float damage_taken)
        {
            screen_source.PlaySEMSoundEffect(body.Position, s_hit1, s_hit_volume * GetHitVolumeFromDamageTaken(damage_taken * 20), Globals.RandomFloatBetween(-.5f, .5f), 1);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Shocking = bm.AddBehavior();
            // The one spell is attached through the behavior manager instead of the spells list,
            // which LoadContent leaves empty.
            spell_0_Spell_Ancient_Laboratory_Shock_Array = bm.AddSpell(new Runers.Objects.Spells.Spell_Ancient_Laboratory_Shock_Array(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            bm.behaviors[behavior_Shocking].title = "Shocking";
            // The behavior cannot move and neither steers toward nor faces the target, so the rod
            // stays put while it casts.
            bm.behaviors[behavior_Shocking].can_move = false;
            bm.behaviors[behavior_Shocking].zigs = true;
            bm.behaviors[behavior_Shocking].zig_degrees = 20;
            bm.behaviors[behavior_Shocking].moves_regarding_target = false;
            bm.behaviors[behavior_Shocking].look_at_target = false;
        }



        /// <summary>
        /// Only bodies in category 3 or 11 are handled. Their UserData must be a Bullet, because
        /// the cast throws otherwise.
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
        /// Clearing the table and adding no entries leaves the rod with no drops.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }

    }
}
