/*
 * Fires eight hellfire bullets evenly around a separate source object rather than around the
 * owner. source and spell_cast_data are public and must be set before Shoot, because every bullet
 * starts at source's body position and carries spell_cast_data. Each direction is passed through
 * the owner's accuracy before the bullet's rotation is set from it.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_HellfireEnchantmentVictim : Spell
    {
        #region Variables
        public Updatable source;
        public SpellCastData spell_cast_data;
        #endregion

        #region Constructors
        public Spell_HellfireEnchantmentVictim(Updatable owner, bool setup, int unique_id_override)
            : base(282, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/hellfire_enchantment_trigger");
            this.s_fire_volume = 0.1f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/hellfire_enchantment_hit");
            this.s_explode_volume = 0.1f;
            this.s_explode_cooldown = 4;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_trail");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;
            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, 0);

            for (int i = 0; i < 8; i++)
            {
                Spell_HellfireEnchantmentVictim_Bullet bullet = new Spell_HellfireEnchantmentVictim_Bullet(this, this.source.body.Position, -1, spell_cast_data);
                bullet.shooter_category = Category.Cat4;
                // The bullets are 45 degrees apart. For example, i = 2 gives 90 degrees, a vector
                // of about (0, 1).
                Vector2 directionvector = new Vector2((float)Math.Cos(MathHelper.ToRadians(i * 45)), (float)Math.Sin(MathHelper.ToRadians(i * 45)));
                bullet.direction = this.owner.ApplyAccuracy(directionvector, this.owner.GetCurrentAccuracy());
                // The rotation is taken from the direction after accuracy, so the sprite faces
                // where the bullet goes.
                bullet.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                bullet.FinalizeSetup();
                this.bullets.Add(bullet);
            }
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
