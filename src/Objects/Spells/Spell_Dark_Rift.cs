/*
 * Delayed return teleport. Shoot records the caster's position and room. While the spell is not
 * ready, Update shows a particle at that spot and, after 3 seconds, moves the caster back to it.
 * Leaving the room cancels the return. A fire_position of Vector2.Zero means no return is pending.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Dark_Rift : Spell
    {
        /// <summary>
        /// Physics-space position the caster returns to; reset to Vector2.Zero once the return
        /// happens or is cancelled.
        /// </summary>
        private Vector2 fire_position;
        /// <summary>
        /// Room ID at cast time, compared on every Update to detect a room change.
        /// </summary>
        private int current_room_fire;

        public Spell_Dark_Rift(Updatable owner, bool setup, int unique_id_override)
            : base(108, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/clarity_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/clarity_shoot");
            s_explode_volume = .1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_rift_shoot");
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Dark_Rift_Buff(this));
            }

        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            // Recorded only after the ready check passes, so a failed cast leaves any earlier
            // pending return untouched.
            fire_position = owner.body.Position;
            current_room_fire = owner.screen_source.current_room.getID();
            return GetCurrentGlobalCooldown();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The pending return is only processed while ready is false; once the spell is ready
            // again these branches stop running.
            if (!ready && fire_position != Vector2.Zero)
            {
                if (current_room_fire != owner.screen_source.current_room.getID())
                {
                    fire_position = Vector2.Zero;
                }
                else if ((time.gameTime - fire_time).TotalSeconds > 3)
                {
                    // Example: with fire_time at 10.0 s of game time, this branch runs on the
                    // first Update after 13.0 s; the sound plays at the old position before the
                    // body is moved.
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
                    owner.body.Position = fire_position;
                    fire_position = Vector2.Zero;
                }
                else
                {
                    screen_source.TriggerPEMParticle(particle_explosion, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(fire_position));
                }
            }
        }
    }
}
