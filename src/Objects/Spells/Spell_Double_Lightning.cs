/*
 * Spell that, when ready, plays its fire sound and launches two lightning bullets from the owner's
 * current rotation. Each bullet is finalized before it is stored in bullets. Shoot returns 0 on a
 * failed ready check and otherwise the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Double_Lightning : Spell
    {
        public Spell_Double_Lightning(Updatable owner, bool setup, int unique_id_override) :
            base(85, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = .05f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            // Both bullets get the same rotation, a -1 id and null cast data.
            Spell_Double_Lightning_Bullet new_bullet1 = new Spell_Double_Lightning_Bullet(this, owner.body.Rotation, -1, null);
            new_bullet1.FinalizeSetup();
            bullets.Add(new_bullet1);
            Spell_Double_Lightning_Bullet new_bullet2 = new Spell_Double_Lightning_Bullet(this, owner.body.Rotation, -1, null);
            new_bullet2.FinalizeSetup();
            bullets.Add(new_bullet2);
            return GetCurrentGlobalCooldown();
        }
    }
}
