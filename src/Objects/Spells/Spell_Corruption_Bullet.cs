/*
 * A projectile that carries a Corruption buff to whatever it hits. At launch it builds a Cat3
 * body, adds a small light and plays the fire sound, and it waits for finalization to apply force.
 * On every update the trail emitters take the body's rotation.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Corruption_Bullet : Bullet
    {
        public Spell_Corruption_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(13, unique_id_override, source, cast_data)
        {
            // A separate buff object is created for each bullet, with this bullet as its source.
            applies_on_hit.Add(new Runers.Objects.Buffs.Spell_Corruption_Buff(this));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1.0f, 0.5f, Krypton.Lights.ShadowType.Illuminated, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            // Emitters 0 and 1 of the trail effect take the body's current rotation before the
            // base update, so released particles follow the bullet's heading; the effect needs at
            // least two emitters.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            screen_source.GetPEMEmitter(spell_source.particle_trail)[1].ReleaseRotation.Value = body.Rotation;

            base.Update(time);
        }
    }
}
