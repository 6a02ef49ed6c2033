/*
 * Casting is deferred. Shoot checks readiness, attaches a Spell_Paladin_Buff to the owner, and
 * returns the global cooldown; the buff is built from this spell and a fresh cast-data snapshot.
 * shoot_triggered_bullets is public, so other code holding that cast data can release the effect:
 * a fire sound and a full ring of bullets.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;

namespace Runers.Objects.Spells {
    class Spell_Paladin: Spell {
        public Spell_Paladin(Updatable owner, bool setup, int unique_id_override)
            : base(8, owner, setup, unique_id_override) { }

        public override void Setup() {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.1f;
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/class/paladin_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/paladin_explode");
        }
        public override float Shoot() {
            // Returns 0 when the spell is not ready, so no cooldown is reported and no buff is
            // applied.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Buffs.Spell_Paladin_Buff buff = new Buffs.Spell_Paladin_Buff(this, CreateSpellCastData());
            uber_Misc.ApplyBuffSimple(owner, buff);
            return GetCurrentGlobalCooldown();
        }

        public void shoot_triggered_bullets(SpellCastData cast_data) {
            //Cast sound
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            // 16 bullets at 22.5 degree steps cover exactly 360 degrees: i = 0 gives 0, i = 4
            // gives 90, i = 15 gives 337.5.
            for (int i = 0; i < 16; i++) {
                Spell_Paladin_Bullet bullet = new Spell_Paladin_Bullet(this, MathHelper.ToRadians(i * 22.5f), -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
        }
    }


}
