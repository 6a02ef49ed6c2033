/*
 * Implements a casting spell that, once the ready check passes, creates one Mega Pressure buff
 * placer facing the owner's rotation and adds it to the screen's object list. Setup registers the
 * fire and explode sounds and a trail particle on the spell.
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
    class Spell_Mega_Pressure : Spell
    {
        public Spell_Mega_Pressure(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MegaPressure, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mega_pressure_shoot");
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.0f; //Cannot shoot, just return.
            }
            //First create and set up the bullet for firing.
            Spell_Mega_Pressure_Buff_Placer bullet = new Spell_Mega_Pressure_Buff_Placer(
                    this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup(); //MUST BE CALLED BEFORE BULLETS CAN BE SHOT!!!
            // Unlike the bullet spells, this spell sends the placer to the screen's object list
            // rather than to its own bullets list.
            screen_source.objects.Add(bullet);

            // Returns the global cooldown after a successful cast, and 0 when the spell is not
            // ready.
            return GetCurrentGlobalCooldown();
        }
    }
}
