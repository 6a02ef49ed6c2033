/*
 * A spell that, on a ready cast, drops a Spell_TheGrudgeSnake_Buff_Placer at the owner's current
 * position and returns the global cooldown. Setup registers its fire sound and a puddle particle
 * drawn under objects.
 */
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_TheGrudgeSnake : Spell
    {
        #region Spell Setup Functions

        public Spell_TheGrudgeSnake(Updatable owner, bool setup, int unique_id_override)
            : base((int)MasterSpellList.TheGrudgeSnake, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = .25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/the_grudge_snake", ParticleDepth.UnderObjects);
        }
        #endregion

        public override float Shoot()
        {
            // CheckReadyAndApplybuffs is called with true here; a failed check returns 0 and
            // places nothing.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            // The placer takes the owner's body position, whereas the Torture placer takes the
            // owner's rotation.
            Spell_TheGrudgeSnake_Buff_Placer new_placer = new Spell_TheGrudgeSnake_Buff_Placer(this, owner.body.Position, -1, null);
            // Setup is finalized before the placer is added to screen_source.objects, which the
            // screen updates each frame.
            new_placer.FinalizeSetup();
            screen_source.objects.Add(new_placer);

            return GetCurrentGlobalCooldown();
        }
    }
}
