/*
 * Spawns a static sensor zone shaped by the casting Dinixias Stars spell. It applies that spell's
 * buff on contact and emits a rotated puddle particle every frame while the body exists.
 */
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Dinixias_Stars_Buff_Placer : BuffPlacer
    {
        /// <summary>
        /// Passed to CreateMaskBody and to the particle trigger, so the collision shape and the
        /// effect share one scale. It is fixed at 1.
        /// </summary>
        float scale_factor;
        public Spell_Phoenix_Matriarch_Dinixias_Stars_Buff_Placer(Spell spell_source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.PhoenixMatriarchDinixiasStarsBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Phoenix_Matriarch_Dinixias_Stars_Buff(this));
            scale_factor = 1;
            // Any body built by the base constructor is disposed first, so only the mask body
            // below remains in the physics world.
            if (body != null)
            {
                body.Dispose();
                body = null;
            }
            // spell_source must be a Spell_Phoenix_Matriarch_Dinixias_Stars, or this cast throws
            // InvalidCastException.
            body = ((Spell_Phoenix_Matriarch_Dinixias_Stars)spell_source).CreateMaskBody(scale_factor);
            body.IsStatic = true;
            body.IsSensor = true;
            body.CollisionCategories = Category.Cat6;
            // Setting UserData to this lets contact handling get from the body back to this
            // placer.
            body.UserData = this;
            body.Position = position;
            body.Rotation = direction_radians;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // The emitter's release rotation is updated before each trigger, so the puddle
                // follows the body's rotation. Only the first emitter of the effect is changed.
                screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0].ReleaseRotation.Value = 0.77f + body.Rotation; //45 degrees difference?
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, scale_factor);
            }
        }
    }
}
