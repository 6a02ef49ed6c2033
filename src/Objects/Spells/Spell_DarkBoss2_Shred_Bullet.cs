/*
 * Straight bullet with a short-lived light, whose damage is read from its spell instead of the
 * base formula. After each physics step it turns both trail emitters to match the body's rotation.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using UberLibrary;

using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;

using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Shred_Bullet : Bullet
    {
        public Spell_DarkBoss2_Shred_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(365, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 4.0f, 2.0f, ShadowType.Illuminated);
            if (light != null)
            {
                light.expire_period = 0.2f;
            }

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 of the spell times the cast's damage modifier, so 20 with a
            // modifier of 1.5 gives 30.
            return (GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier);
        }

        public override void PostPhysicsUpdate(RunersTime time)
        {
            // Without a body there is no rotation to copy, so the emitters keep their previous
            // release rotation.
            if (body != null)
            {
                ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation;
                ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[1].ReleaseRotation.Value = body.Rotation;
            }

            base.PostPhysicsUpdate(time);
        }
    }
}
