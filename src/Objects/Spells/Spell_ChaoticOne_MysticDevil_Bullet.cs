/*
 * Bullet that keeps roaming near its caster. Each update, once its path is empty, it adds one
 * random point within radius 4 of the owner. It dies as soon as the owner or the owner's body is
 * gone.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_MysticDevil_Bullet : Bullet
    {
        /// <summary>
        /// Radius of the circle around the owner where new path points are picked.
        /// </summary>
        private float radius = 4;

        public Spell_ChaoticOne_MysticDevil_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(290, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // The fire sound plays once, at creation.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (spell_source.owner == null || spell_source.owner.body == null)
            {
                Die(true);
            }

            // Checking remove_me keeps a bullet that just died from getting a new point; a new
            // point is added only once the last one is used up.
            if (remove_me == false && path_points.Count == 0)
            {
                Vector2 pos = spell_source.owner.body.Position.RandomPointInCircle(radius);

                AddPathPoint(pos.X, pos.Y, 1);
            }
        }
    }
}
