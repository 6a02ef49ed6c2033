/*
 * Implements a projectile spell. After the ready check it fires one Warlock Trials bullet along
 * the owner's rotation and stores it in the spell's bullets list. Setup registers the fire and
 * explode sounds, a trail particle and an explosion particle as fields on the spell.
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
    class Spell_Warlock_Trials : Spell
    {
        public Spell_Warlock_Trials(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ClassWarlockTrials, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/trial_blast");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.0f; //Cannot shoot, just return.
            }
            //First create and set up the bullet for firing.
            Spell_Warlock_Trials_Bullet bullet = new Spell_Warlock_Trials_Bullet(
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
