/*
 * A boss spell that, once ready, fires one Hail bullet along the caster's facing and returns the
 * global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Hail : Spell
    {
        /// <summary>
        /// Index 435 must match the Hail entry in master_spell_list.
        /// </summary>
        public Spell_AirBoss2_Hail(Updatable owner, bool setup, int unique_id_override) :
            base(435, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //Load sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hail_shoot");
            s_fire_volume = 0.15f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/hail_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hail_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hail_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            // Passing null cast data means this bullet gets no SpellCastData snapshot, unlike
            // IceStorm and Flow.
            Spell_AirBoss2_Hail_Bullet hail = new Spell_AirBoss2_Hail_Bullet(this, owner.body.Rotation, -1, null);
            hail.FinalizeSetup();

            bullets.Add(hail);

            // Returning 0 above means the spell was not ready. A value other than 0 is the global
            // cooldown the caller waits before the next cast.
            return GetCurrentGlobalCooldown();
        }

    }
}
