/*
 * Defines a spell that, when ready, fires one soul breach bullet along its owner's rotation,
 * finalizes it and adds it to its bullet list. It returns the global cooldown, or 0 if the ready
 * check fails. Setup registers the fire and explode sounds and the trail and explosion particles
 * for its bullets.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_SoulBreach : Spell
    {
        public Spell_SoulBreach(Updatable owner, bool setup, int unique_id_override)
            : base(260, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/soul_breach_shoot");
            this.s_fire_volume = 0.10f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/soul_breach_explode");
            this.s_explode_volume = 0.10f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/soul_breach_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/soul_breach_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // Shoot itself plays no sound. The -1 and null are the id and cast data for a fresh
            // cast.
            Spell_SoulBreach_Bullet cast = new Spell_SoulBreach_Bullet(this, owner.body.Rotation, -1, null);
            cast.FinalizeSetup();
            bullets.Add(cast);
            return GetCurrentGlobalCooldown();
        }
    }
}
