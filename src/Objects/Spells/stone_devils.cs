/*
 * Four stone bullets that spiral outward around the caster and knock back whatever they hit.
 * Spell_Stone_Devils.Shoot creates one shared cast data and four Spell_Stone_Devils_Bullet objects
 * at 0, 90, 180 and 270 degrees, all starting on the owner's body. Each bullet's Update widens its
 * radius and passes its angle to HandleDevilPosition, which may change that angle through the ref
 * parameter. A bullet dies on its first victim or wall contact.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Stone_Devils_Bullet : Bullet
    {
        /// <summary>
        /// Passed by ref to HandleDevilPosition on each update.
        /// </summary>
        float current_angle;
        float current_radius;

        public Spell_Stone_Devils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(118, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(Category.Cat3);

            // Starts on the owner's position with a radius of 0.
            this.body.Position = source.owner.body.Position;

            this.current_angle = direction_radians;
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDensity()
        {
            // Component 1 scaled by the cast's bullet_density.
            return this.GetComponent(this.spell_source, 1) * this.spell_cast_data.bullet_density;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;

                victim.OnHit(this);

                if (victim.body != null && this.spell_source.owner.body != null)
                    victim.ApplyForce(uber_Misc.GetVectorToVector(this.spell_source.owner.body.Position, victim.body.Position), this.current_density * 350.0f);

                this.Die(false);

                return true;
            }
            else if (this.StandardBulletCollisionWallCheck(b, false))
            {
                this.Die(false);

                return true;
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Grows by 0.07 per update while under 3; from 0 this takes 43 updates and stops near
            // 3.01.
            if (current_radius < 3.0f)
                current_radius += 0.07f;

            this.HandleDevilPosition(ref this.current_angle, this.current_radius);
        }
    }

    class Spell_Stone_Devils : Spell
    {
       
        public Spell_Stone_Devils(Updatable owner, bool setup, int unique_id_override)
            : base(184, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            this.s_fire_volume = 0.1f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;

            this.s_explode_pitch = -0.5f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/stone_devils_trail", ParticleDepth.UnderObjects);
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/stone_devils_explode");
        }

        public override float GetCurrentCooldown()
        {
            // Component 2 times the owner's cooldown factor, or component 2 alone without an
            // owner; e.g. 4 and 0.75 give 3.
            return this.GetComponent(this, 2) * (this.owner == null ? 1.0f : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs())
            {
                // All four bullets share this one cast data.
                SpellCastData cast_data = this.CreateSpellCastData();

                for (int i = 0; i < 4; i++)
                {
                    // i * 90 gives 0, 90, 180 and 270 degrees.
                    Spell_Stone_Devils_Bullet new_bullet = new Spell_Stone_Devils_Bullet(this, MathHelper.ToRadians(i * 90), -1, cast_data);
                    new_bullet.FinalizeSetup();
                    this.bullets.Add(new_bullet);
                }

                // One fire sound plays for all four bullets.
                this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, 0);

                return this.GetCurrentGlobalCooldown();
            }

            return 0.0f;
        }
    }
}
