/*
 * Bullet 279 flies from a given origin toward a target point and bursts there. Update checks its
 * distance to the stored destination after the base update. Once it is within 1 unit, it draws an
 * indicator circle and applies an area hit, both with radius 9, then dies.
 */
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_LastChance_Bullet : Bullet
    {
        Vector2 destination = Vector2.Zero;
        float base_radius = 9;

        public Spell_FallenPaladins_LastChance_Bullet(Spell source, Vector2 origin, Vector2 target, int unique_id_override, SpellCastData cast_data)
            : base(279, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            // The direction is the angle of the origin-to-target vector, so the target sets the
            // heading and the stopping point.
            SetDirectionRotationStandard(uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(origin, target)));
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            destination = target;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The remove_me check keeps a bullet that the base update already removed from
            // bursting as well. Because the threshold is 1 unit, a fast bullet that passes the
            // target by more than that per step would not trigger here.
            if (!remove_me && Vector2.Distance(body.Position, destination) < 1)
            {
                LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, base_radius);
                uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, StandardAOEHit, GetPotentialAllVictimTypes());
                Die(false);
            }
        }
    }
}
