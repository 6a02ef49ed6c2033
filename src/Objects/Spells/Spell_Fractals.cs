/*
 * A spell that fires eight fractal bullets at once toward an instant-cast target. Half are marked
 * as left side and half as right, and each carries an index from 0 to 3. Each bullet gets its path
 * from the owner-to-target vector after FinalizeSetup. The fire sound plays once per cast.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Fractals : Spell
    {
        #region Constructors
        public Spell_Fractals(Updatable owner, bool setup, int unique_id_override)
            : base(273, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/fractals_shoot");
            this.s_fire_volume = 0.19f;
            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/fractals_explode");
            this.s_explode_volume = 0.12f;
            this.s_explode_cooldown = 2;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/fractals_trail");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/fractals_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Vector2 target = GetInstantCastPosition(this.spell_data.cast_range);

            for (int i = 0; i < 8; i++)
            {
                Spell_Fractals_Bullet bullet = new Spell_Fractals_Bullet(this, this.owner.body.Rotation, -1, null);
                // Bullets 0 to 3 are on the left side and 4 to 7 on the right. For example, bullet
                // i = 5 is on the right with index 5 % 4 = 1, so each side holds indices 0 to 3.
                bullet.left_side = i < 4 ? true : false;
                bullet.bullet_index = i % 4;
                bullet.target = target;
                bullet.FinalizeSetup();
                // The path is finalized after FinalizeSetup and uses the vector from the owner to
                // the target.
                bullet.FinalizePathPoints(UberLibrary.uber_Misc.GetVectorToVector(this.owner.body.Position, target));
                this.bullets.Add(bullet);
            }

            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
