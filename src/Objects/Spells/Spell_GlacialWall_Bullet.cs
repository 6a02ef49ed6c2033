/*
 * A rectangular wall bullet created at a given origin rather than through SetBodyPosition; it is a
 * third as wide as it is long and sits in Cat11. FinalizeSetup sizes the spell's two trail line
 * emitters to the wall's length, fires them once and then runs the base finalization.
 * CollisionEvent hits victims but always returns false, so the wall gives no collision response.
 * Die only flags removal and frees the body.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;


namespace Runers.Objects.Spells
{
    class Spell_GlacialWall_Bullet : Bullet
    {
        #region basics
        public Spell_GlacialWall_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(217, unique_id_override, source, cast_data)
        {
            // The rectangle is current_bullet_size / 3 wide by current_bullet_size long: a size of
            // 3 gives 1 by 3.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size / 3, current_bullet_size, current_density);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            // The running trail is turned off, and the wall's particles are triggered once in
            // FinalizeSetup instead.
            use_particle_trail = false;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion

        #region overrides
        public override float GetCurrentBulletSize()
        {
            // Component 1 scales the cast's bullet size.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// This relies on body.Rotation and current_bullet_size, so it must run after the
        /// constructor. For example, a size of 3 gives a line length of 60 and Round(8.4) = 8
        /// particles per release, with the angle a quarter turn from the body.
        /// </summary>
        public override void FinalizeSetup()
        {
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).Angle = body.Rotation + MathHelper.PiOver2;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).Angle = body.Rotation + MathHelper.PiOver2;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).Length = 20 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).Length = 20 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 2.8f);
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 2.8f);
            // The particle is triggered once, after both emitters are configured.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
            // The base finalization runs last, after the emitters are set.
            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
                // A victim is hit, but the wall still returns false, just as for any other
                // contact.
                return false;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            // This guard prevents freeing the body twice.
            if (remove_me) return;
            remove_me = true;
            CleanBody();
        }
        #endregion
    }
}
