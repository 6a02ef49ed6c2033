/*
 * Defines the howl spell. Setup registers its sound and particle, and each cast spawns a howl buff
 * placer facing the owner's rotation and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Howl : Spell
    {
        public Spell_Howl(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Howl, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/howl");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/howl");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            Spell_Howl_BuffPlacer new_puffin = new Spell_Howl_BuffPlacer(this, owner.body.Rotation, -1, null);
            new_puffin.FinalizeSetup();
            screen_source.objects.Add(new_puffin);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The cooldown is component 2 scaled by the owner's cooldown factor, or left unscaled
            // when there is no owner: 3 with an owner factor of 0.8 gives 2.4.
            return GetComponent(this, 2) * ((owner == null) ? 1 : owner.GetCurrentCooldown());
        }
    }
}
