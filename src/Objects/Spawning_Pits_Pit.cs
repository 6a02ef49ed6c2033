/*
 * An event pit that spawns one enemy type at its own position on a fixed interval;
 * Spawning_Pits_Handler chooses the type and the interval. It shows a glow particle while active.
 * When it touches one of the event's rocks, both the rock and the pit die. The enemies it spawns
 * have their drops removed.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects.Spells;
using static Runers.Utilities.Enums;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects
{
    public class Spawning_Pits_Pit : Pickup
    {

        public int glow_particle;
        int s_fail = -1;

        private Spawning_Pits_Handler handler_source;
        private MasterEnemyList enemyToSpawn;
        private TimeSpan timeToSpawn;
        /// <summary>
        /// Zero means nothing has been spawned yet, which forces a spawn on the first Update.
        /// </summary>
        private TimeSpan lastSpawnTime = TimeSpan.Zero;

        public Spawning_Pits_Pit(PhysicsGameScreen source, Spawning_Pits_Handler handler_source, int unique_id_override, MasterEnemyList enemy, TimeSpan time)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
            enemyToSpawn = enemy;
            timeToSpawn = time;
        }

        /// <summary>
        /// The body, particle and sound are set up only when screen_source is set; without it the
        /// pit gets none of them.
        /// </summary>
        public override void CreatePhysicalObject(Vector2 position)
        {
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");

                s_fail = screen_source.RegisterSEMSoundEffect("sfx/events/portal_protector_fail");
            }
        }

        /// <summary>
        /// Rocks are recognised by category Cat9 together with a rock in UserData, matching what
        /// the rock's constructor sets. As a Farseer OnCollision handler, the return value keeps
        /// the contact for Cat1, Cat5, Cat7 and All, and cancels it for everything else.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (b.Body.CollisionCategories == Category.Cat9 && 
                (b.Body.UserData is Spawning_Pits_Destructable))
            {
                ((Spawning_Pits_Destructable)b.Body.UserData).Die();
                Die();
            }

            if (b.Body.CollisionCategories == Category.Cat1 || 
                b.Body.CollisionCategories == Category.Cat5 || 
                b.Body.CollisionCategories == Category.All || 
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }

        public override void Die()
        {
            // The remove_me guard means repeated calls, from collisions or from cleanup, release
            // the body only once.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            if (active == ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }

            // Spawning does not depend on the active state. With timeToSpawn at 10 seconds and a
            // spawn at 30 s of game time, the next spawn comes on the first update at or after 40
            // s.
            if (lastSpawnTime == TimeSpan.Zero || time.gameTime.Subtract(lastSpawnTime).TotalSeconds >= timeToSpawn.TotalSeconds)
            {
                lastSpawnTime = time.gameTime;
                Enemy spawned = EnemyPackLibrary.SpawnSpecificEnemy(enemyToSpawn, screen_source, -1);
                // The enemy appears at the pit's body position, and its drops are removed so pit
                // enemies give no loot.
                spawned.ReadyGo(body.Position);
                spawned.RemoveDrops();
            }
        }
    }
}
