/*
 * Fires a fan of elemental bullets, and sometimes a light bullet straight ahead. Setup registers
 * sounds and a bullet and explosion particle for each element, then adds a mind buff to the caster
 * once. Shoot creates six bullets at ±10, ±20 and ±30 degrees with their own particles, extra
 * values and on-hit effects. It may add a seventh, then adds all to the bullet list and plays one
 * cast sound.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_Prismatic_Spray : Spell {
        /// <summary>
        /// Each pair of fields holds the trail and explosion particle ids for one element, filled
        /// in by Setup.
        /// </summary>
        private int darkBullet, darkExplode;
        private int fireBullet, fireExplode;
        private int airBullet, airExplode;
        private int waterBullet, waterExplode;
        private int speedBullet, speedExplode;
        private int mindBullet, mindExplode;
        private int lightBullet, lightExplode;
        public Spell_Prismatic_Spray(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.PrismaticSpray, owner, setup, unique_id_override) { }

        public override float GetCurrentCooldown()
        {
            // The result is component 1 times the owner's cooldown multiplier, or component 1
            // alone when there is no owner.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/prismatic_spray_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/prismatic_spray_explode");
            s_explode_volume = 0.1f;
            darkBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_dark_bullet");
            fireBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_fire_bullet");
            airBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_air_bullet");
            waterBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_water_bullet");
            speedBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_speed_bullet");
            mindBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_mind_bullet");
            lightBullet = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_light_bullet");
            darkExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_dark_explode");
            fireExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_fire_explode");
            airExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_air_explode");
            waterExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_water_explode");
            speedExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_speed_explode");
            mindExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_mind_explode");
            lightExplode = screen_source.RegisterPEMParticle("particles/xml/prismatic_spray_light_explode");
            // The guard keeps repeated Setup calls from adding the caster buff twice.
            if (BuffsNotSetup()) {
                applies_on_caster.Add(new Spell_Prismatic_Spray_Bullet_Mind_Buff(this));
            }
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // The fire bullet is made first, and its unique_instance_id is passed to every later
            // bullet so they share one id. It is the only bullet given component 3.
            Spell_Prismatic_Spray_Bullet b = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10), -1, null, fireBullet, fireExplode, GetComponent(this, 3), 0, 0);
            b.FinalizeSetup();
            // The air bullet goes 10 degrees the other way and is the only one given component 4.
            Spell_Prismatic_Spray_Bullet d = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10), b.unique_instance_id, null, airBullet, airExplode, 0, GetComponent(this, 4), 0);
            d.FinalizeSetup();
            Spell_Prismatic_Spray_Bullet e = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20), b.unique_instance_id, null, darkBullet, darkExplode, 0, 0, 0);
            // The dark debuff is added before FinalizeSetup, so it is in place before the bullet
            // is finished.
            e.applies_on_hit.Add(new Spell_Prismatic_Spray_Bullet_Dark_Debuff(this));
            e.FinalizeSetup();
            Spell_Prismatic_Spray_Bullet g = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20), b.unique_instance_id, null, waterBullet, waterExplode, 0, 0, 0);
            // The water bullet carries a damage-over-time effect, added before finalizing.
            g.applies_on_hit.Add(new Spell_Prismatic_Spray_Bullet_Water_Dot(this));
            g.FinalizeSetup();
            Spell_Prismatic_Spray_Bullet h = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30), b.unique_instance_id, null, speedBullet, speedExplode, 0, 0, 0);
            // The speed bullet carries a speed debuff, added before finalizing.
            h.applies_on_hit.Add(new Spell_Prismatic_Spray_Bullet_Speed_Debuff(this));
            h.FinalizeSetup();
            // The mind bullet has no on-hit effect here; the mind buff goes on the caster in
            // Setup.
            Spell_Prismatic_Spray_Bullet i = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30), b.unique_instance_id, null, mindBullet, mindExplode, 0, 0, 0);
            i.FinalizeSetup();
            // Component 0 acts as a chance out of 100. For example, a value of 25 fires the light
            // bullet whenever the roll is below 25.
            if (Globals.RandomInt(100) < GetComponent(this, 0))
            {
                // The light bullet flies straight along the owner's facing, is the only one given
                // component 5, and joins the list before the other six.
                Spell_Prismatic_Spray_Bullet f = new Spell_Prismatic_Spray_Bullet(this, owner.body.Rotation, b.unique_instance_id, null, lightBullet, lightExplode, 0, 0, GetComponent(this, 5));
                f.FinalizeSetup();
                bullets.Add(f);
            }
            // The six fan bullets are added only after all of them are finalized.
            bullets.Add(b);
            bullets.Add(d);
            bullets.Add(e);
            bullets.Add(g);
            bullets.Add(h);
            bullets.Add(i);
            // One cast sound plays at the owner for the whole volley.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
