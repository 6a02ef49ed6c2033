/*
 * Single-shot projectile spell, created with spell id 290. Setup registers its fire and explode
 * sounds plus explosion and trail particles for its bullets to use. Shoot checks readiness,
 * launches one Spell_Agony_Bullet along the owner's body rotation, tracks it in bullets and
 * returns the global cooldown.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using Microsoft.Xna.Framework.Input.Touch;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;

using Krypton.Lights;

using ProjectMercury;


using FarseerPhysics.SamplesFramework;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_Agony : Spell
    {
        public Spell_Agony(Updatable owner, bool setup, int unique_id_override)
            : base(290, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/agony_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/agony_trail");
        }

        public override float Shoot()
        {
            // Returns 0 and creates nothing when the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0.0f;

            // Aims along owner.body.Rotation, so owner and its body must not be null; passes -1 as
            // the id and null as cast data.
            Spell_Agony_Bullet b = new Spell_Agony_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup is called before the bullet joins the bullets list.
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
