/*
 * Spell 342: Setup registers only fire and hit sound effects. Shoot fires one Shock Devil bullet
 * along the owner's body rotation when CheckReadyAndApplybuffs passes. It returns 0 when the spell
 * isn't ready, and otherwise returns the current global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Shock_Devil : Spell
    {
        public Spell_Ancient_Laboratory_Shock_Devil(Updatable owner, bool setup, int unique_id_override)
            : base(342, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shock_devil_hit");
            s_explode_volume = 0.28f;
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            
            // The bullet is built, then finalized, then stored in bullets, in that order.
            Spell_Ancient_Laboratory_Shock_Devil_Bullet bullet = new Spell_Ancient_Laboratory_Shock_Devil_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }   
    }
}
