/*
 * Defines the magma pit spell. Setup registers its sound and a large fire pit particle drawn under
 * objects, and each cast places a magma pit buff placer at the mouse.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_MagmaPit : Spell
    {
        public Spell_MagmaPit(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MagmaPit, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            // The placer goes where the cursor is, in world meters, and not at the owner; a failed
            // readiness check has already returned 0 by this point.
            Vector2 mousePos = GetMousePositionMeters();

            Spell_MagmaPit_Buff_Placer new_puffin = new Spell_MagmaPit_Buff_Placer(this, mousePos, - 1, null);
            new_puffin.FinalizeSetup();

            screen_source.objects.Add(new_puffin);

            return GetCurrentGlobalCooldown();
        }
    }
}
