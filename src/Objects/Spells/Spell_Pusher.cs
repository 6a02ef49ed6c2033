/*
 * Pusher spell. Setup registers only a fire sound and a trail particle, with no explode sound or
 * explosion particle. Shoot does nothing and returns 0 unless CheckReadyAndApplybuffs passes. It
 * then spawns a finalized Spell_Pusher_Bullet along the owner's rotation and returns the global
 * cooldown.
 */
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_Pusher : Spell
    {
        public Spell_Pusher(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Pusher, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pusher_shoot");
            s_fire_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pusher_shoot");
        }

        public override float Shoot()
        {
            // On refusal no bullet is created.
            if (!CheckReadyAndApplybuffs()) { return 0; }



            Spell_Pusher_Bullet bullet_temp = new Spell_Pusher_Bullet(this, owner.body.Rotation, -1, null);
            bullet_temp.FinalizeSetup();
            bullets.Add(bullet_temp);

            return GetCurrentGlobalCooldown();
        } 
    }
}
