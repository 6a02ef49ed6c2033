/*
 * Fires three magma lasers per cast, in one of two fixed, mirrored fans chosen at random.
 */
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Magma_Lazer : Spell
    {
        public Spell_Phoenix_Matriarch_Magma_Lazer(Updatable owner, bool setup, int unique_id_override)
            : base(335, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magma_lazer");
            s_fire_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/magma_lazer");

        }

        public override float Shoot()
        {
            // Nothing is fired, and 0 is returned, while the spell is not ready.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            // A result of 0 gives angles of -45, 90 and -135 degrees; any other result gives the
            // mirror set 45, -90 and 135.
            int ranint = Globals.RandomInt(2);

            if (ranint == 0)
            {

                // These angles are fixed values; unlike the bubble spell, the owner's rotation is
                // not passed in.
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s1 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(-45), -1, null);
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s2 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(90), -1, null);
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s3 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(-135), -1, null);

                // All three lasers are finalized before any of them is added to bullets.
                s1.FinalizeSetup();
                s2.FinalizeSetup();
                s3.FinalizeSetup();

                bullets.Add(s1);
                bullets.Add(s2);
                bullets.Add(s3);
            }

            else
            {
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s1 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(45), -1, null);
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s2 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(-90), -1, null);
                Spell_Phoenix_Matriarch_Magma_Lazer_Bullet s3 = new Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(this, MathHelper.ToRadians(135), -1, null);

                s1.FinalizeSetup();
                s2.FinalizeSetup();
                s3.FinalizeSetup();

                bullets.Add(s1);
                bullets.Add(s2);
                bullets.Add(s3);
            }
            // The cooldown is returned once for the whole three-laser volley.
            return GetCurrentGlobalCooldown();
        }
    }
}
