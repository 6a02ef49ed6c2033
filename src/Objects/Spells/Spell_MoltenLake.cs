/*
 * Molten Lake registers its fire sound and a puddle particle drawn beneath other objects. Shoot
 * places a Molten Lake buff placer at the instant-cast position and returns the global cooldown.
 * It returns 0 and places nothing if the spell is not ready.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_MoltenLake : Spell
    {
		public Spell_MoltenLake(Updatable owner, bool setup, int unique_id_override) :
			base(189, owner, setup, unique_id_override){}

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/molten_lake_shoot",ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // The target point is limited by the spell's cast range rather than taken straight
            // from the cursor.
            Vector2 target = GetInstantCastPosition(spell_data.cast_range);
            Spell_MoltenLake_Buff_Placer lake = new Spell_MoltenLake_Buff_Placer(this, target, -1, null);
            lake.FinalizeSetup();
            // The lake goes into the screen's general object list, not the spell's bullets, so it
            // outlives the spell's own bullet handling.
            screen_source.objects.Add(lake);

            return GetCurrentGlobalCooldown();
        }
    }
}
