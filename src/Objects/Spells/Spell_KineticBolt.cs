/*
 * Kinetic bolt spell. Setup registers the fire and explode sounds and the trail and explosion
 * particles. Each Shoot that passes CheckReadyAndApplybuffs creates a Spell_KineticBolt_Bullet
 * aimed along the owner's body rotation, finalizes it and tracks it in the bullets list.
 */
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using ProjectMercury.Modifiers;
using Krypton.Lights;
using FarseerPhysics.Common;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_KineticBolt : Spell
    {
        public Spell_KineticBolt(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.KineticBolt, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_explode");
            s_explode_volume = .2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt_explode");
        }

        public override float Shoot()
        {
            // A refused cast creates no bullet and returns 0.
            if (!CheckReadyAndApplybuffs()) { return 0; }

            Spell_KineticBolt_Bullet bullet_temp = new Spell_KineticBolt_Bullet(this, owner.body.Rotation, -1, null);
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            // A fired bolt returns the global cooldown rather than 0, so the caller can tell that
            // a cast happened.
            return GetCurrentGlobalCooldown();
        }   
    }
}
