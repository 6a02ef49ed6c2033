/*
 * Defines the mud puddle a mud golem leaves on death: a buff placer at the given position, created
 * with no spell source, that applies Hazard_MudGolem_Buff on contact and shows a puddle particle
 * under objects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects {
    class Hazard_Mud_Golem_Mud : BuffPlacer {
        public Hazard_Mud_Golem_Mud(PhysicsGameScreen source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(62, null, source, unique_id_override, cast_data) {
            this.shooter_category = Category.Cat6;
            this.applies_on_contact.Add(new Hazard_MudGolem_Buff(this));
            this.body.Position = position;
            this.hazard_particle = this.screen_source.RegisterPEMParticle("particles/enemy_xml/mud_golem_puddle", ParticleDepth.UnderObjects);
        }
    }
}
