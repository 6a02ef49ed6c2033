/*
 * Spell with id 405 that swaps the places of two objects. shoot(from, to) builds a temporary
 * bullet to use as the hit source. It hits every victim of the opposing type within that bullet's
 * size of either object, then swaps the two body positions. It finishes with a particle burst at
 * both spots and a sound at the new position of from.
 */
using System.Collections.Generic;
using System.Linq;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_EyeSwitch : Spell
    {
        public Spell_ChaoticOne_EyeSwitch(Updatable owner, bool setup, int unique_id_override)
            : base(405, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/chaotic_eyeswitch");
            s_fire_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/entropyboss1/chaotic_eyeswitch");
        }

        public void shoot(Updatable from, Updatable to)
        {
            // The bullet is finalized for its size and hit data but is never added to bullets; it
            // only serves as the OnHit source.
            Spell_ChaoticOne_EyeSwitch_Bullet source = new Spell_ChaoticOne_EyeSwitch_Bullet(this, -1, null);
            source.FinalizeSetup();

            // A caster in Cat2 targets players; any other caster category targets enemies.
            UpdatableType victim_type = (this.shooter_category == Category.Cat2 ? UpdatableType.Player : UpdatableType.Enemy); 

            List<Updatable> objects = screen_source.current_room.GetAllObjects(victim_type);

            foreach (var victim in objects)
            {
                float distance = Vector2.Distance(from.body.Position, victim.body.Position);

                // The two checks are separate, so a victim close to both points is hit twice.
                if (distance < source.current_bullet_size)
                {
                    // The knockback direction runs from the spell owner to the victim, not from
                    // the swap point.
                    source.direction = owner.body.Position.GetVectorToVector(victim.body.Position);
                    victim.OnHit(source);
                }

                distance = Vector2.Distance(to.body.Position, victim.body.Position);

                if (distance < source.current_bullet_size)
                {
                    source.direction = owner.body.Position.GetVectorToVector(victim.body.Position);
                    victim.OnHit(source);
                }
            }

            // Three-step swap through a temporary variable.
            Vector2 t = to.body.Position;
            to.body.Position = from.body.Position;
            from.body.Position = t;

            // Each position gets one burst after the swap.
            screen_source.TriggerPEMParticle(particle_explosion, from.MyPositionInPixels);
            screen_source.TriggerPEMParticle(particle_explosion, to.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(from.body.Position, s_fire, s_fire_volume, 0);
        }
    }
}
