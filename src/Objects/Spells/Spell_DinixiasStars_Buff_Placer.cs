/*
 * A static sensor zone whose shape comes from the spell's CreateMaskBody at a scale of
 * GetComponent(1). It applies the Dinixia's stars buff to whatever it touches. The constructor
 * discards the body that the base placer built and installs the mask body at the given position
 * and rotation. Each Update rotates the shared puddle emitter to match the body before triggering
 * the particle.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_DinixiasStars_Buff_Placer : BuffPlacer
    {
        /// <summary>
        /// Scale from GetComponent(1). It sizes both the mask body and the puddle particle.
        /// </summary>
        float scale_factor;

        #region Constructors
        public Spell_DinixiasStars_Buff_Placer(Spell spell_source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(45, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Spell_DinixiasStars_Buff(this));

            this.scale_factor = GetComponent( spell_source, 1);

            if (this.body != null)
            {
                // The base constructor's body is disposed before it is replaced, so it leaves no
                // fixture in the world.
                this.body.Dispose();
                this.body = null;
            }
            this.body = (spell_source as Spell_DinixiasStars).CreateMaskBody(scale_factor);
            this.body.IsStatic = true;
            this.body.IsSensor = true;
            this.body.CollisionCategories = Category.Cat6;
            // UserData points back to this placer so collision handlers can reach it from the
            // fixture.
            this.body.UserData = this;

            this.body.Position = position;
            this.body.Rotation = direction_radians;
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The emitter is shared through the spell's particle handle, so its release rotation
            // is set again every frame to a fixed offset of 0.77 plus this body's rotation, just
            // before triggering.
            if (this.body != null)
            {
                ((screen_source.GetPEMEmitter(spell_source.particle_placer_puddle))[0]).ReleaseRotation.Value = 0.77f + this.body.Rotation;
                this.screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, this.MyPositionInPixels, this.scale_factor);
            }
        }
        #endregion
    }
}
