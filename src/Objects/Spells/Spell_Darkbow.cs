/*
 * Single-shot projectile spell with spell id 253. Setup only registers the fire sound. Shoot
 * checks readiness, launches one Spell_Darkbow_Bullet along the owner's body rotation, tracks it
 * in bullets and returns the global cooldown.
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
    class Spell_Darkbow : Spell
    {
        public Spell_Darkbow(Updatable owner, bool setup, int unique_id_override)
            : base(253, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/darkbow_shoot");
            s_fire_volume = 0.07f;
        }

        public override float Shoot()
        {
            // Returns 0 with no bullet when the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0.0f;

            // Aims along the owner's body rotation, with id -1 and no cast data.
            Spell_Darkbow_Bullet b = new Spell_Darkbow_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
