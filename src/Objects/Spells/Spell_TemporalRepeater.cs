/*
 * Defines a spell that fires one chaining bullet from the owner's position along its facing; that
 * bullet spawns follow-up bullets when it hits. Setup registers two fire sounds: s_fire is played
 * by each bullet, and s_fire2 is played once per cast in Shoot. Setup also registers an explode
 * sound and the trail and explosion particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using UberLibrary;
using Runers;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_TemporalRepeater : Spell
    {
        public Spell_TemporalRepeater(Updatable owner, bool setup, int unique_id_override)
            : base(250, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/temporal_repeater_hit");
            s_fire_volume = 0.1f;

            // s_fire2 gets no volume of its own; Shoot plays it at s_fire_volume with
            // s_fire_cooldown.
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/temporal_repeater_initial");

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/temporal_repeater_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/temporal_repeater_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/temporal_repeater_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready, no bullet is created and 0 is returned in place of a
            // cooldown.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }

            // The first bullet starts at the owner's position, so it carries the count and radius
            // read from the spell's components.
            Spell_TemporalRepeater_Bullet bullet = new Spell_TemporalRepeater_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();

            bullets.Add(bullet);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
