/*
 * Missile bullet in Cat11 that starts beside the owner rather than on it and flies toward the
 * mouse point. The spawn point is 3 times the GetVectorToVector result from owner to mouse,
 * rotated 135 degrees about the owner. The angle is negated for the left bullet, so a left/right
 * pair starts on opposite sides. Collisions go through the base sound-on-hit handler.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Phase_Missiles_Bullet : Bullet
    {
        public Spell_Phase_Missiles_Bullet(Spell source, Vector2 mouse, bool left_bullet, int unique_id_override, SpellCastData cast_data)
            : base(28, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            // Example: with the mouse straight ahead, the right bullet's point is swung 135
            // degrees one way and the left one's 135 degrees the other.
            this.body.Position = uber_Misc.RotateAboutOrigin(
                spell_source.owner.body.Position + uber_Misc.GetVectorToVector(spell_source.owner.body.Position, mouse) * 3,
                spell_source.owner.body.Position, 135 * (left_bullet ? -1 : 1));

            // Direction is recomputed from the new spawn point, so both missiles head for the
            // mouse point instead of flying parallel.
            this.direction = uber_Misc.GetVectorToVector(this.body.Position, mouse);
            // The body is turned to face its own direction of travel.
            this.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, this.direction);
            this.apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 of the spell times the cast modifier; for example, 8 and 0.5
            // give 4.
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = this.body.Rotation;
            base.Update(time);
        }
    }
}
