/*
 * Is a cone-shaped sensor area that stays attached to the caster and applies the Howl buff to what
 * it touches. The constructor replaces the base body with a static sensor trapezoid sized by spell
 * component 0. Each update moves and turns the area to match the owner. It also retunes the shared
 * cone particle emitter for the current size before triggering it, and only then runs the base
 * update.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Content;

namespace Runers.Objects.Spells
{
    class Spell_Howl_BuffPlacer : BuffPlacer
    {
        /// <summary>
        /// Cone length and far-end width in world units, taken from component 0.
        /// </summary>
        float size = 1;
        /// <summary>
        /// Ratio of the current size to the component's value at level 0, used to scale particle
        /// speed.
        /// </summary>
        float size_multiplier = 1;

        public Spell_Howl_BuffPlacer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(49, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Runers.Objects.Buffs.Spell_Howl_Buff(this));

            // Override size from base
            this.size = GetComponent(spell_source, 0);
            // Example: if component 0 evaluates to 3 now and to 2 at level 0, the multiplier is
            // 1.5.
            this.size_multiplier = this.size / spell_source.spell_data.component_data[0].calculation_function(0);

            // The body overrides the base
            this.body.Dispose();

            // The trapezoid is 1 unit wide at the caster and size units wide at distance size
            // along negative Y.
            Vertices robeVertices = new Vertices(
              new Vector2[] { new Vector2(-0.5f, 0), new Vector2(-size * 0.5f, -size), new Vector2(size*0.5f, -size), new Vector2(0.5f, 0) }
            );

            this.body = BodyFactory.CreatePolygon(this.screen_source.World, robeVertices, 1f);
            // Sensor and static: the area reports contacts but does not push or fall. Category 6
            // sets which collisions it takes part in.
            this.body.CollisionCategories = Category.Cat6;
            this.body.UserData = this;
            this.body.IsSensor = true;
            this.body.IsStatic = true;

            SetBodyPosition();

            // Adds a quarter turn (pi/2 radians) so the shape's negative Y axis lines up with the
            // cast direction.
            SetDirectionRotationStandard(direction_radians + 1.5707964f);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            // Nothing follows or emits once the owner or its body is gone, but the base update
            // still runs.
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                this.body.Position = spell_source.owner.body.Position;
                // Uses the same quarter-turn offset as the constructor, so the cone keeps pointing
                // where the owner faces.
                this.body.Rotation = spell_source.owner.body.Rotation + 1.5707964f;

                // The first emitter of the registered trail effect is cast to ConeEmitter. Its
                // direction and speed are changed on the shared effect before each trigger.
                ConeEmitter cone = screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as ConeEmitter;

                cone.Direction = this.body.Rotation - 1.5707964f;
                // Release speed scales with the size multiplier. Example: at 1.5 the value is 1050
                // with a variation of 750.
                cone.ReleaseSpeed = new VariableFloat() { Value = 700 * size_multiplier, Variation = 500 * size_multiplier };

                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
            }

            base.Update(time);
        }
    }
}
