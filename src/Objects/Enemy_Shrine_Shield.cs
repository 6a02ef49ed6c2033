/*
 * Defines an immovable shield that never shoots, sits on its shrine host, and dies once that host
 * is unset or loses its body. After each base update it emits its idle particle and copies the
 * host's position. Its collision handler lets Cat4 fixtures pass through.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Runers.Objects.Spells;
using Runers.Utilities;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects
{
    class Enemy_Shrine_Shield : Enemy
    {
        int behavior_Idle = -1;

        /// <summary>
        /// The creator must set this; while it is null, the shield dies on its next update that
        /// still has a body.
        /// </summary>
        public Enemy_Shrine_Of_Destiny host = null;

        int particle_alive = -1;
        int s_spawn = -1;

        public Enemy_Shrine_Shield(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryShrineOfDestinyShieldName;
            unique_object_id = 139;

            base_hp = 40;
            // A very large density together with immune_to_forces keeps other bodies from shoving
            // the shield.
            base_density = 100000;
            body_size = 3f;

            entity_type = Utilities.Enums.EntityType.None;

            immune_to_forces = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/shrine_of_destiny/shrine_shield_burst");
            particle_alive = screen_source.RegisterPEMParticle("particles/enemies/shrine_of_destiny/shrine_shield");

            // An empty spell list gives the shield nothing to cast.
            spells = new List<Runers.Objects.Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shrine_of_destiny/shrine_shield_die");
            s_die_volume = 0.2f;

            die_sound_function = DieSoundFunction1;

            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // In Farseer, returning false cancels the contact, so Cat4 bodies (treated as Enemy by
            // Trait_Wild_Burst_Bullet) pass through the shield.
            if(FixtureInCategories(b, Category.Cat4))
            {
                return false;
            }

            return base.CollisionEvent(a, b, c);
        }

        public override void LoadBehaviors()
        {
            bm = new Utilities.BehaviorManager();

            behavior_Idle = bm.AddBehavior();
            bm.behaviors[behavior_Idle].title = "Wander";
            // Movement and shooting are both disabled, so the shield only follows the host's
            // position set in Update.
            bm.behaviors[behavior_Idle].can_move = false;
            bm.behaviors[behavior_Idle].can_shoot = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_alive, MyPositionInPixels);

                if (host != null && host.body != null)
                {
                    // The position is overwritten on every update, so the shield follows the host
                    // rather than its own physics.
                    body.Position = host.body.Position;
                }
                else
                {
                    Die(null);
                }
            }
        }
    }
}
