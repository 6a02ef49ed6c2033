/*
 * Spell 246, which fires a ring of bullets evenly spaced around the caster. Setup loads the fire
 * and explode sounds and the hit particle. Shoot plays the fire sound once at the owner and
 * creates one bullet per step around the circle. It finalizes each bullet, adds it to the spell's
 * bullet list and returns the global cooldown.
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
using ProjectMercury.Emitters;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ShockArray : Spell
    {
        public Spell_ShockArray(Updatable owner, bool setup, int unique_id_override) : base(246, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;

            //Particles
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            //Cast spell
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            // The count is component 1 rounded, read once before the loop. If it rounds to 0 or
            // less, the loop body never runs and no division by x happens. The cast then fires
            // nothing but still returns the cooldown.
            for(int x = uber_Misc.Round(GetComponent(this, 1)), i = 0; i < x; i++) {
                // The angle is worked out in degrees and passed in radians. With x = 4 the bullets
                // go out at 0, 90, 180 and 270 degrees.
                Spell_ShockArray_Bullet a = new Spell_ShockArray_Bullet(this, owner.body.Position, MathHelper.ToRadians((360.0f / (float)x) * i), -1, null);
                // Each bullet is finalized before it is tracked in the bullet list.
                a.FinalizeSetup();
                bullets.Add(a);
            }


            //Cooldown
            return GetCurrentGlobalCooldown();
        }

    }
}
