/*
 * When ready, each cast fires one EagerAssault bullet along the owner's facing and returns the
 * global cooldown. Setup registers the fire and explode sounds and the trail and explosion
 * particles used by the bullet. The cooldown comes from component 1, scaled by the owner's
 * cooldown factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_EagerAssault : Spell
    {
        public Spell_EagerAssault(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.EagerAssault, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/eager_assault_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/eager_assault_explode");
            s_explode_volume = .16f;
            // The explode sound is the only one here given a pitch, at 0.5.
            s_explode_pitch = .5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/eager_assault_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/eager_assault_explode");
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_EagerAssault_Bullet bullet_source = new Spell_EagerAssault_Bullet(this, owner.body.Rotation, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);

            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown() //at the cast
        {
            // Component 1 is multiplied by the owner's cooldown factor, or a factor of 1 when
            // there is no owner. For example, 2 × 1.2 gives 2.4.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
