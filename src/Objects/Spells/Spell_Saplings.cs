/*
 * Implements a projectile spell. After the ready check it fires one sapling bullet along the
 * owner's rotation and stores it in the spell's bullets list. Setup registers three sounds (fire,
 * explode and spawn) and the trail and explosion particles as fields on the spell.
 */
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Saplings : Spell
    {
        public Spell_Saplings(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Saplings, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/saplings_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/saplings_explode");
            s_explode_volume = 0.1f;
            // s_fire2 is a second registered sound. No volume is set for it here.
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/saplings_spawn");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/saplings_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/saplings_explode");
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.0f; //Cannot shoot, just return.
            }
            //First create and set up the bullet for firing.
            Spell_Saplings_Bullet bullet = new Spell_Saplings_Bullet(
                    this,
                    owner.body.Rotation, -1, null);
            bullet.FinalizeSetup(); //MUST BE CALLED BEFORE BULLETS CAN BE SHOT!!!
            // Kept in this spell's own bullets list rather than in the screen's object list.
            bullets.Add(bullet);

            // Returns the global cooldown after a cast, and 0 when the spell is not ready.
            return GetCurrentGlobalCooldown();
        }
    }
}
