/*
 * Bullet that drifts with its caster. After the base update on each frame, it is shifted by the
 * owner's current velocity divided by 40 and scaled by force_ratio.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_MirroringBullet_Bullet : Bullet
    {
        /// <summary>
        /// Component 0, fixed at construction.
        /// </summary>
        private float force_ratio;

        public Spell_MirroringBullet_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(195, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            force_ratio = GetComponent(spell_source, 0);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null && spell_source.owner != null && spell_source.owner.body != null)
            {
                // Example: an owner velocity of (8, 0) and a force_ratio of 0.5 move the bullet by
                // (0.1, 0) this frame; a ratio of 0 disables the drift.
                body.Position += spell_source.owner.body.LinearVelocity / 40 * force_ratio;
            }
        }
    }
}
