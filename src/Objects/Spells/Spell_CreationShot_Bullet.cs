/*
 * A bullet that spawns at a random point around its caster, within the storm_radius component, and
 * flies straight at a given target. It plays a one-off burst where it spawns and keeps its trail
 * emitters rotated to match its body. Damage is native_power × the cast modifier.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_CreationShot_Bullet : Bullet
    {
        /*
         * 0 = native_power
         * 1 = storm_radius
         */

        public Spell_CreationShot_Bullet(Spell spell_source, Vector2 target, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.CreationShotBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            float range = GetComponent(spell_source, 1);
            // The spawn point is random within a circle of radius component 1, centred on the
            // owner.
            body.Position = UberLibrary.uber_Misc.RandomPointInCircle(spell_source.owner.body.Position, range);
            // The direction is set before FinalizeSetup, which turns it into the body rotation.
            direction = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override void FinalizeSetup()
        {
            // The angle from the position to position + direction gives the rotation that faces
            // the target.
            body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(body.Position, body.Position + direction);
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, this.MyPositionInPixels,visual_scale);
            base.FinalizeSetup();
        }

        public override void Update(Utilities.RunersTime time)
        {
            //Adjust particle rotation
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            screen_source.GetPEMEmitter(spell_source.particle_trail)[1].ReleaseRotation.Value = body.Rotation;

            base.Update(time);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
