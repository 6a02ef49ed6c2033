/*
 * Instant blast that appears at the given origin, facing along the line from the owner to that
 * point. All of its effect happens in FinalizeSetup. Every target the area hit finds within
 * current_bullet_size of the origin is hit, and is then pushed outward if it survives with a body.
 * The explosion particle is scaled by visual_scale.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using ProjectMercury;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Cataclysm_Bullet : Bullet
    {
        public Spell_Cataclysm_Bullet(Spell spell_source, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.CataclysmBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            this.body.Position = origin;
            // Both rotation and direction are taken from the owner's position toward the origin,
            // so the blast is oriented along the line of the cast.
            this.body.Rotation = uber_Misc.GetRadiansBetweenPoints(spell_source.owner.body.Position, origin);
            this.direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);


            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void FinalizeSetup()
        {
            uber_Misc.AOEFunction a = (Updatable source, Updatable target) =>
            {
                target.OnHit(this);
                // This is checked after OnHit because the hit may have removed the target or
                // cleared its body.
                if (!target.remove_me && target.body != null)
                {
                    Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                    // The impulse is dir scaled by current_density times 5, so density 2 pushes
                    // with 10 times dir, applied at the blast centre.
                    target.body.ApplyLinearImpulse(Vector2.Multiply(dir, (this.current_density * 05.0f)), body.Position);
                }
            };
            uber_Misc.AOEHit(this.screen_source, this, this.body.Position, this.current_bullet_size, a, this.GetPotentialAllVictimTypes());
            this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPositionInPixels, visual_scale);
        }
    }
}
