/*
 * A class spell that, when ready, adds a Spell_Bard_Buff_Placer facing the owner's rotation to the
 * screen's object list. It then returns the global cooldown for the caller to wait. Setup
 * registers its fire sound and aura particle with the screen.
 */
using Runers;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_Bard : Spell
    {
        #region Spell Setup Functions

        public Spell_Bard(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ClassBard, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bard_aura");
        }
        #endregion

        public override float Shoot()
        {
            // A cast that is not ready returns 0 and spawns nothing.
            if (!CheckReadyAndApplybuffs())
                return 0f;

            Spell_Bard_Buff_Placer new_placer = new Spell_Bard_Buff_Placer(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the placer joins screen_source.objects, so the placer is
            // complete before its first Update.
            new_placer.FinalizeSetup();
            screen_source.objects.Add(new_placer);

            return GetCurrentGlobalCooldown();
        }
    }
}
