/*
 * Spell that fires a random spread of one, three, five or seven bullets fanned 10° apart around
 * the owner's facing. Per-bullet damage is cut so that total damage grows slowly with width. Shoot
 * rolls an int and compares it with thresholds shifted by component 1, so a larger component 1
 * makes wider spreads more likely; it then builds, finalizes and registers the bullets.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    internal class Spell_Delta_Spreader : Spell
    {
        public Spell_Delta_Spreader(Updatable owner, bool setup, int unique_id_override)
            : base(55, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_explode");
            s_explode_volume = 0.25f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/delta_spreader");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/delta_spreader_explode");

        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The fire sound plays once per successful cast, whatever the spread.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            int random = Globals.RandomInt(101);

            // With component 1 = C, the bands are: single up to 47 − C, triple up to 80 − C/3,
            // five up to 97 − C/3, seven above that. At C = 0 that is ≤47 single, 48–80 triple,
            // 81–97 five and 98+ seven. At C = 12 it becomes ≤35 single, 36–76 triple, 77–93 five
            // and 94+ seven.
            if (random <= 47 - GetComponent(this,1))
            {
                Spell_Delta_Spreader_Bullet bullet = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            else if (random > 47 - GetComponent(this, 1) && random <= (80 - GetComponent(this, 1)/3))
            {
                Spell_Delta_Spreader_Bullet bullet = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();
                // Side bullets sit at ±10° from the facing, converted to radians to match body
                // rotation.
                Spell_Delta_Spreader_Bullet bullet2 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10), -1, null);
                bullet2.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet3 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10), -1, null);
                bullet3.FinalizeSetup();
                bullets.Add(bullet);
                bullets.Add(bullet2);
                bullets.Add(bullet3);

                //reduce damage of bullets for triple bullet version
                float scale = 0.4f;
                // Three bullets at 0.4 each total 1.2 times a single bullet's damage.
                bullet.damage *= scale;
                bullet2.damage *= scale;
                bullet3.damage *= scale;

            }
            else if (random > 80 - GetComponent(this, 1) / 3 && random <= (97 - GetComponent(this, 1) / 3))
            {
                Spell_Delta_Spreader_Bullet bullet = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet2 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10), -1, null);
                bullet2.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet3 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10), -1, null);
                bullet3.FinalizeSetup();
                // The outer pair sits at ±20°, so the five-bullet fan is 40° wide.
                Spell_Delta_Spreader_Bullet bullet4 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20), -1, null);
                bullet4.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet5 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20), -1, null);
                bullet5.FinalizeSetup();

                bullets.Add(bullet);
                bullets.Add(bullet2);
                bullets.Add(bullet3);
                bullets.Add(bullet4);
                bullets.Add(bullet5);

                //reduce damage of bullets for five bullet version
                float scale = 0.28f;
                // Five bullets at 0.28 each total 1.4 times a single bullet's damage.
                bullet.damage *= scale;
                bullet2.damage *= scale;
                bullet3.damage *= scale;
                bullet4.damage *= scale;
                bullet5.damage *= scale;
            }
            else
            {
                Spell_Delta_Spreader_Bullet bullet = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet2 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10), -1, null);
                bullet2.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet3 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10), -1, null);
                bullet3.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet4 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20), -1, null);
                bullet4.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet5 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20), -1, null);
                bullet5.FinalizeSetup();
                // The outermost pair at ±30° makes the seven-bullet fan 60° wide.
                Spell_Delta_Spreader_Bullet bullet6 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30), -1, null);
                bullet6.FinalizeSetup();
                Spell_Delta_Spreader_Bullet bullet7 = new Spell_Delta_Spreader_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30), -1, null);
                bullet7.FinalizeSetup();

                bullets.Add(bullet);
                bullets.Add(bullet2);
                bullets.Add(bullet3);
                bullets.Add(bullet4);
                bullets.Add(bullet5);
                bullets.Add(bullet6);
                bullets.Add(bullet7);

                //reduce damage of bullets for seven bullet version
                float scale = 0.22857143f;
                // 0.22857143 is 8/35, so seven bullets total 1.6 times; each wider band adds 0.2
                // to the total.
                bullet.damage *= scale;
                bullet2.damage *= scale;
                bullet3.damage *= scale;
                bullet4.damage *= scale;
                bullet5.damage *= scale;
                bullet6.damage *= scale;
                bullet7.damage *= scale;

            }

            // Every band returns the same global cooldown, regardless of bullet count.
            return GetCurrentGlobalCooldown();
        }
    }
}
