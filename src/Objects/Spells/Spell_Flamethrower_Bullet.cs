/*
 * A flame segment attached to its caster: the constructor makes a rectangle body in Cat11 with its
 * own collision handler and no base particle trail. FinalizeSetup puts the rectangle in front of
 * the owner, plays the fire sound and sizes three line emitters to match. Collisions deliver hits
 * but never block movement. Size comes from spell component 1 and damage from component 0. Die
 * runs once, switches off collisions and cleans up the body.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Flamethrower_Bullet : Bullet
    {
        public Spell_Flamethrower_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(22, unique_id_override, source, cast_data)
        {
            // The rectangle is current_bullet_size long and 1 wide, with current_density, so both
            // values must be set before this line.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, 1, current_density);

            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            SetDirectionRotationStandard(direction_radians);

            // The base trail is switched off because FinalizeSetup triggers the trail effect
            // itself.
            use_particle_trail = false;
        }

        public override float GetCurrentBulletSize()
        {
            return (GetComponent(spell_source, 1) * spell_cast_data.bullet_size);
        }

        public override float GetCurrentBulletDamage()
        {
            return (GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier);
        }

        public override void FinalizeSetup()
        {
            SetFlamePosition();
            // The three line emitters below are aimed along the owner's rotation and stretched to
            // 24 times the bullet size; the first two release round(size*2.8) particles and the
            // third round(size*1.8), so size 5 gives 14, 14 and 9.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).Angle = spell_source.owner.body.Rotation;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).Angle = spell_source.owner.body.Rotation;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[2] as LineEmitter).Angle = spell_source.owner.body.Rotation;

            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).Length = 24 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).Length = 24 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[2] as LineEmitter).Length = 24 * current_bullet_size;

            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as LineEmitter).ReleaseQuantity = (int)uber_Misc.Round(current_bullet_size * 2.8f);
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as LineEmitter).ReleaseQuantity = (int)uber_Misc.Round(current_bullet_size * 2.8f);
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[2] as LineEmitter).ReleaseQuantity = (int)uber_Misc.Round(current_bullet_size * 1.8f);

            screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);

            base.FinalizeSetup();
        }

        /// <summary>
        /// Both branches return false, so Farseer cancels every contact and the flame passes
        /// through bodies; only victims that pass the standard check get OnHit.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
                return false;
            }

            return false;
        }

        private void SetFlamePosition()
        {
            // The centre is moved half the size along direction, so for a unit direction the
            // rectangle's near end sits on the owner; e.g. size 4 and direction (1,0) put the
            // centre 2 units to the right.
            Vector2 target_position = spell_source.owner.body.Position;

            target_position.X += (direction.X * current_bullet_size) / 2;
            target_position.Y += (direction.Y * current_bullet_size) / 2;

            body.Position = target_position;
            body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
        }

        public override void Die(bool expired)
        {
            // This guard makes repeated Die calls return at once; emptying the collision
            // categories stops further hits before CleanBody.
            if (remove_me == true) return; remove_me = true;

            body.CollisionCategories = Category.None;

            CleanBody();
        }
    }
}
