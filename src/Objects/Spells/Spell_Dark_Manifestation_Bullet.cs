/*
 * Bullet that flies without colliding until a delay passes, then switches to a colliding category
 * and a second trail particle. The constructor computes the delay once from duration and a
 * component. Update checks it against fire_time every frame and flips the manifested flag a single
 * time.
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
    class Spell_Dark_Manifestation_Bullet : Bullet
    {
        /// <summary>
        /// Delay after firing, in the units of duration, before the bullet starts colliding:
        /// duration times component 1, e.g. duration 2 and component 0.25 give 0.5.
        /// </summary>
        private float manifest_time;
        private bool manifested;

        public Spell_Dark_Manifestation_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(40, unique_id_override, source, cast_data)
        {
            // Category.None keeps the body from colliding until Update switches it to Cat3.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.None);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            manifest_time = duration * GetComponent(spell_source, 1);
        }

        /// <summary>
        /// Damage is component 0 scaled by the cast's base_damage_modifier, e.g. 10 times 1.5 gives
        /// 15.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // The manifested flag makes the category switch happen once instead of on every
                // frame after the delay.
                if (!manifested && UberLibrary.uber_Misc.has_time_expired(manifest_time, fire_time, time))
                {
                    manifested = true;
                    body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat3;
                }
                if (!manifested)
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                }
                else
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels, visual_scale);
                }
            }
        }
    }

}
