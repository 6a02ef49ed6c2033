using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// The Powered Shrine's aura: it boosts one stat, picked per shrine, of the enemies standing
    /// in it, and it widens over time from its data size to twice that.
    /// </summary>
    class Enemy_Powered_Shrine_Buffplacer : BuffPlacer
    {
        /// <summary>
        /// How far the aura has grown past its data size, in world units.
        /// </summary>
        float growth = 0f;

        public Enemy_Powered_Shrine_Buffplacer(PhysicsGameScreen source, Vector2 position, int unique_id_override)
            : base(86, null, source, unique_id_override, null)
        {
            // On the enemies' side: the aura powers the shrine's allies and leaves the player be.
            shooter_category = Category.Cat4;
            affects_allies = true;
            affects_enemies = false;

            applies_on_contact.Add(new Buffs.Enemy_Powered_Shrine_Buff(this, Globals.RandomInt(7)));
            body.Position = position;
            handles_room_bounds = false;
        }

        public override float GetCurrentBulletSize()
        {
            return placer_data.size + growth;
        }

        /// <summary>
        /// The aura lends its buffs no extra duration.
        /// </summary>
        public override float GetCurrentBuffDuration()
        {
            return 1f;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (remove_me || body == null)
                return;

            // Grows by 0.25 a second; the sensor's radius follows.
            if (growth < placer_data.size)
            {
                growth = Math.Min(placer_data.size, growth + 0.25f * (float)time.stepTime.TotalSeconds);
                body.FixtureList[0].Shape.Radius = GetCurrentBulletSize();
            }
        }
    }
}
