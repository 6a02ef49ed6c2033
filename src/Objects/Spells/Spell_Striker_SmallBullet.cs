/*
 * Defines the striker spell's small bullet: a Cat3 body at the standard spawn point and direction,
 * with its launch force left to the finalize step. It plays the spell's fire sound when created
 * and starts at zero damage. It dies on its first contact with a victim or a wall, and while alive
 * it emits the spell's second trail particle.
 */
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Microsoft.Xna.Framework.Content;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Striker_SmallBullet : Bullet
    {
        public Spell_Striker_SmallBullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.StrikerBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Set after the base constructor, so it overrides any damage the base assigned.
            damage = 0f;
        }

        //Detects collisions between us and an object...
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The victim check comes first and the wall check second. Either one ends the bullet
            // with Die(false), a death that is not an expiry, and lets the contact proceed.
            if (StandardBulletCollisionVictimCheck(b) ||
                StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
            return false; //Return true to let further collisions past these two objects occur, return false to ignore any following collisions.
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Skips the trail once the base update has marked the bullet for removal.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            }
        }
    }
}
