/*
 * Pyromaniac explosion: bullet type 147 that bursts at once instead of travelling. The constructor
 * places it at the origin, turns it to face away from the spell's owner, scales its damage and
 * plays the fire sound. FinalizeSetup then hits every potential victim within the bullet size,
 * shoves survivors outward and triggers the explosion particle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	class Spell_Pyromaniac_ExplosionBullet : Bullet
	{
		public Spell_Pyromaniac_ExplosionBullet(Spell spell_source, Vector2 origin, int unique_id_override, SpellCastData cast_data) :
			base(147, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody();
			body.Position = origin;
			body.Rotation = uber_Misc.GetRadiansBetweenPoints(spell_source.owner.body.Position, origin);
			// Damage from the bullet data is multiplied by component 0; for example, 10 times 1.5
			// gives 15.
			damage *= GetComponent(spell_source,0);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
		}

        public override void FinalizeSetup()
        {
            uber_Misc.AOEFunction AOEAction = delegate(Updatable source, Updatable target)
            {
                target.OnHit(this);
                // OnHit can remove the target or its body, so the shove runs only when both are
                // still present.
                if (!target.remove_me && target.body !=null)
                {
                    Vector2 pushdirection = uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
                    // The impulse is density times 5 along the vector from the blast to the
                    // target, applied at the blast centre.
                    target.body.ApplyLinearImpulse(Vector2.Multiply(pushdirection, current_density * 5f),body.Position);
                }
            };
            uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, AOEAction, GetPotentialAllVictimTypes());
            screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, GetExplosionScale(current_bullet_size));
        }
	}
}
