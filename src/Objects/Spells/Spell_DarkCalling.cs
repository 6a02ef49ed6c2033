/*
 * When ready, each cast launches one DarkCalling bullet along the owner's facing and returns the
 * global cooldown. Setup registers the fire, explode and teleport sounds plus the trail and
 * explosion particles, and the bullet reads these from the spell. The cooldown comes from
 * component 0, scaled by the owner's cooldown factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_DarkCalling : Spell
    {
        public Spell_DarkCalling(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.DarkCalling, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_calling_shoot");
            s_fire_volume = .12f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_calling_explode");
            s_explode_volume = .12f;

            // The teleport sound is registered without setting a volume here, so s_explode2 keeps
            // whatever volume the base Spell holds.
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_calling_teleport");

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_calling_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_calling_explode");
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_DarkCalling_Bullet bullet_source = new Spell_DarkCalling_Bullet(this, owner.body.Rotation, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);

            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown() //at the cast
        {
            // Component 0 is multiplied by the owner's cooldown factor, or taken alone when there
            // is no owner. For example, 4 × 0.75 gives 3.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown()); ;
        }
    }
}
