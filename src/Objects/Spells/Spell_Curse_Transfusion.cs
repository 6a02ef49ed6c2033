/*
 * When ready, each cast plays the fire sound and launches one Curse Transfusion bullet along the
 * owner's facing, then returns the global cooldown. The cooldown comes from component 1, scaled by
 * the owner's cooldown factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Curse_Transfusion : Spell
    {
        public Spell_Curse_Transfusion(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.CurseTransfusion, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/curse_transfusion_shoot");
            s_fire_volume = .07f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/curse_transfusion_explode");
        }

        public override float GetCurrentCooldown() //at the cast
        {
            // Component 1 is multiplied by the owner's cooldown factor, and a null owner counts as
            // factor 1. For example, 3 × 0.5 gives 1.5.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown()); ;
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The sound is played with a cooldown of 0 and before the bullet is created, so every
            // successful cast is heard at the owner's position.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            Spell_Curse_Transfusion_Bullet bullet_source = new Spell_Curse_Transfusion_Bullet(this, owner.body.Rotation, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);

            return GetCurrentGlobalCooldown();
        }
    }
}
