/*
 * Spell that, on each ready cast, places an infernal core buff placer at the mouse position in
 * meters and adds it to the screen objects instead of the spell's bullet list. Setup registers the
 * sound and a puddle particle drawn under objects.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_InfernalCore : Spell
    {
        public Spell_InfernalCore(Updatable owner, bool setup, int unique_id_override)
            : base(145, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/infernal_core");
            s_fire_volume = .19f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/infernal_core", ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Failing the readiness check returns 0 and places nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            Vector2 point = GetMousePositionMeters();
            Spell_InfernalCore_Buff_Placer s = new Spell_InfernalCore_Buff_Placer(this, point, -1, null);
            s.FinalizeSetup();

            screen_source.objects.Add(s);
            return GetCurrentGlobalCooldown();
        }
    }
}
