/*
 * Places a lasting effect at the cursor instead of firing bullets. Setup registers a fire sound
 * and a puddle particle effect. Shoot checks readiness, builds a Spell_AirBoss1_Airpool_BuffPlacer
 * at the mouse position in meters, and adds it to the screen's object list. It reports 0 when the
 * spell is not ready, otherwise the global cooldown.
 */
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss1_Airpool : Spell
    {

        public Spell_AirBoss1_Airpool(Updatable owner, bool setup, int unique_id_override)
            : base(424, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;

            // The puddle effect is registered at the UnderObjects depth, so it draws beneath other
            // objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/karins_whirlpool", ParticleDepth.UnderObjects);

            
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }

            Vector2 mouseposition = GetMousePositionMeters();

            // The placer gets this spell as its source and -1 as its id override.
            Spell_AirBoss1_Airpool_BuffPlacer apb = new Spell_AirBoss1_Airpool_BuffPlacer(this, mouseposition, -1, null);
            // FinalizeSetup runs before the placer is added to screen_source.objects.
            apb.FinalizeSetup();
            screen_source.objects.Add(apb);

            return GetCurrentGlobalCooldown();
        }

    }
}
