/*
 * Defines a spell that fires a ring of devil bullets evenly spaced around the owner, with the
 * count taken from component 2, rounded. Setup registers the sounds and particles. Shoot returns 0
 * when not ready and otherwise the global cooldown. The cooldown is also component 2, scaled by
 * the owner's cooldown multiplier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_RemoteDevils : Spell
    {
        public Spell_RemoteDevils(Updatable owner, bool setup, int unique_id_override)
            : base(310, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/remote_devils_shoot");
            this.s_fire_volume = 0.10f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/remote_devils_explode");
            this.s_explode_volume = 0.10f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/remote_devils_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/remote_devils_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // The count is component 2 rounded. Zero or less fires nothing, but the sound still
            // plays and the cooldown is still returned.
            int size = UberLibrary.uber_Misc.Round(GetComponent(this, 2));
            for (int i = 0; i < size; i++)
            {
                // Each angle is i times 360 over the count: with 4 bullets, that gives 0, 90, 180
                // and 270 degrees.
                Spell_RemoteDevils_Bullet cast = new Spell_RemoteDevils_Bullet(this,
                        MathHelper.ToRadians(i * 360f / size), -1, null);
                cast.FinalizeSetup();
                bullets.Add(cast);
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // For example, component 3 with an owner multiplier of 0.5 gives 1.5.
            return (GetComponent(this, 2)) * ((this.owner == null) ? 1 : this.owner.GetCurrentCooldown());
        }
    }
}
