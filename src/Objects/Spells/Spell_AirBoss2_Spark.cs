/*
 * Defines the spark spell. Setup registers the shoot and explode sounds and the hit particle. Each
 * successful Shoot fires a single spark bullet along the owner's current rotation.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Spark : Spell
    {
        public Spell_AirBoss2_Spark(Updatable owner, bool setup, int unique_id_override) : base(436, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.05f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }
        public override float Shoot()
        {
            // A failed readiness check returns 0 and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Spell_AirBoss2_Spark_Bullet a = new Spell_AirBoss2_Spark_Bullet(this, this.owner.body.Rotation, -1, null);
            // The bullet goes into the spell's bullets list before FinalizeSetup runs on it.
            bullets.Add(a);
            a.FinalizeSetup();
            return GetCurrentGlobalCooldown();
        }
    }
}
