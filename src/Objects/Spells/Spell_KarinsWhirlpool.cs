/*
 * A spell that places a whirlpool buff placer at the mouse cursor. Setup registers the fire sound
 * and a puddle particle drawn under objects. Shoot creates the placer at the cursor position in
 * meters, finalizes it and adds it to the screen's object list. Its cooldown is component 2 times
 * the owner's cooldown multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_KarinsWhirlpool:Spell
    {
        public Spell_KarinsWhirlpool(Updatable owner, bool setup,
            int unique_id_override) :base(277, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/karins_whirlpool", ScreenSystem.ParticleDepth.UnderObjects);
        }

		public override float Shoot()
		{
            // When the readiness check fails, Shoot returns 0 and no placer is made.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            
			// Taken straight from the cursor, with no range check or zero check like the one in
			// the mine spell.
			Vector2 instantCast = GetMousePositionMeters();

            Spell_KarinsWhirlpool_Buff_Placer placer = new Spell_KarinsWhirlpool_Buff_Placer(this,
                                                instantCast, -1, null);
            placer.FinalizeSetup();

            // The placer goes into the screen's object list, not into this spell's bullets list.
            screen_source.objects.Add(placer);

            return GetCurrentGlobalCooldown();
		}

		public override float GetCurrentCooldown()
		{
			// With no owner the multiplier is 1; component 10 and an owner multiplier of 0.9 give
			// 9.
			return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
		}

	}
}
