/*
 * Defines a secondary bullet, data entry 299, that starts at a given origin and direction on
 * collision category Cat11. That is one of the two categories Enemy_Burrower and
 * Enemy_Flame_Voidling check in SeparationEvent. It plays the spell's s_fire2 sound when created
 * and draws particle_trail2 in place of the standard trail. It deals half damage and dies on its
 * first accepted hit or wall.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;



namespace Runers.Objects.Spells
{
    class Spell_Momentum_Breeze_SplitBullet : Bullet
    {
        public Spell_Momentum_Breeze_SplitBullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(299, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
            // With apply_force_when_finalized set, the push is applied at finalize time rather
            // than here.
            this.apply_force_when_finalized = true;
            this.use_particle_trail = false;

        }
        public override float GetCurrentBulletDamage()
        {
            // Half the usual damage: if component 0 gives 10 and base_damage_modifier is 1, the
            // bullet deals 10 × 1 / 2 = 5.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier / 2;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = b.Body.UserData as Updatable;

                // The bullet dies only when OnHit returns true; otherwise a wall check follows,
                // and false is returned if neither applies.
                if(victim.OnHit(this))
                {
                    // The body is checked for null before its position is read for the explosion
                    // sound.
                    if (body != null)
                    {
                        this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                    }
                    this.Die(false);
                    return true;
                }
            }

            if (StandardBulletCollisionWallCheck(b, false))
            {
                this.Die(false);
                return true;
            }

            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // particle_trail2 is emitted on every update while the body exists, standing in
                // for the disabled standard trail.
                this.screen_source.TriggerPEMParticle(spell_source.particle_trail2, this.MyPositionInPixels, this.visual_scale);
            }
        }

        public override void Die(bool expired)
        {
            // remove_me guards against a second base.Die, for example when two collisions both
            // call Die.
            if (!remove_me)
            {
                base.Die(expired);
            }
        }

    }
}
