/*
 * Spell 172, which fires one gust bullet in the direction the owner's body faces. Setup loads the
 * shoot and explode sounds with their pitches and volumes, plus the trail and explosion particles.
 * Shoot creates the bullet from the owner's rotation, finalizes it, adds it to the spell's bullets
 * and returns the global cooldown. GetCurrentCooldown scales component 1 by the owner's cooldown,
 * or by 1 when there is no owner.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_UnstableGust : Spell
    {
        public Spell_UnstableGust(Updatable owner, bool setup, int unique_id_override) : base(172, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 0.5f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_pitch = -0.5f;
            s_explode_volume = 0.1f;

            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/unstable_gust_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/unstable_gust_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            //Cast spell
            Spell_UnstableGust_Bullet a = new Spell_UnstableGust_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before it is added to the bullet list.
            a.FinalizeSetup();
            bullets.Add(a);

            //Cooldown
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // For example, component 1 = 3 with an owner cooldown of 0.5 gives 1.5. With no owner
            // the result is 3.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
