/*
 * Molten hammer spell. Setup registers the fire and explode sounds and the trail particle, and
 * loads the hammer sprite into texture1. Each Shoot that passes CheckReadyAndApplybuffs spawns one
 * finalized Spell_Molten_Hammer_Bullet along the owner's rotation and returns the global cooldown,
 * or 0 when refused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Molten_Hammer : Spell
    {
        public Spell_Molten_Hammer(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MoltenHammer, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/molten_hammer_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/molten_hammer_trail");
            // Loaded directly through the content manager, unlike the sounds and particle, which
            // are registered with the screen.
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/molten_hammer");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_Molten_Hammer_Bullet bullet_temp = new Spell_Molten_Hammer_Bullet(this, owner.body.Rotation, -1, null);
            // Finalized before being added to bullets, matching the other spells.
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            return GetCurrentGlobalCooldown();
        }
    }
}
