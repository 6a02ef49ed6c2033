/*
 * Deals damage to the afflicted body for the distance it moves while the buff is on it. StepCB
 * measures movement from the last recorded position, turns it into damage, keeps a running total
 * and plays a rupture particle. CBRemoved then shows that total as combat text. The particle id is
 * registered on the source's screen in the constructor and reused by every step.
 */
using System;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Objects;
using FarseerPhysics.Factories;

namespace Runers.Objects.Buffs
{
    class Spell_Demonic_Warlock_Buff : Buff
    {
        private float total_damage = 0;
        private Vector2 last_position = Vector2.Zero;
        /// <summary>
        /// Holds -1 until the constructor stores the id returned by RegisterPEMParticle.
        /// </summary>
        private int particle_rupture = -1;

        public Spell_Demonic_Warlock_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[292];
            source_type = UpdatableType.Bullet;
            this.source = source;
            particle_rupture = source.screen_source.RegisterPEMParticle("particles/class/warlock_rupture");
        }

        public override Buff Clone()
        {
            Spell_Demonic_Warlock_Buff b = new Spell_Demonic_Warlock_Buff(source);
            Copy(b);
            return b;
        }

        public static void StepCB(Buff b)
        {
            Spell_Demonic_Warlock_Buff ritual = b as Spell_Demonic_Warlock_Buff;
            if (ritual != null)
            {
                if (b.afflicted_updatable.body != null)
                {
                    // Vector2.Zero means nothing has been recorded yet, so the first step only
                    // records the position and deals no damage.
                    if (ritual.last_position == Vector2.Zero)
                        ritual.last_position = b.afflicted_updatable.body.Position;

                    // Apply for distance
                    float length = Vector2.Distance(ritual.last_position, b.afflicted_updatable.body.Position);

                    // last_position moves only when this threshold is passed, so small moves add
                    // up: three steps of 0.005 reach 0.015 and deal 0.0075.
                    if (length > 0.01)
                    {
                        float damage = length / 2f;
                        Globals.DEBUG(damage.ToString());
                        ritual.total_damage += damage;
                        (b.afflicted_updatable as Entity).RemoveHealth(damage, Hittable.RemoveHealthType.DoT);

                        ritual.last_position = b.afflicted_updatable.body.Position;

                        ritual.source.screen_source.TriggerPEMParticle(ritual.particle_rupture, ritual.afflicted_updatable.MyPositionInPixels);
                    }
                }
            }
        }

        /// <summary>
        /// The combat text shows the accumulated total, aimed at the body's rotation plus pi,
        /// opposite the way it faces.
        /// </summary>
        public static void CBRemoved(Buff b)
        {
            (b as Spell_Demonic_Warlock_Buff).afflicted_updatable.EmitCombatText((b as Spell_Demonic_Warlock_Buff).total_damage, b.afflicted_updatable.body.Rotation + (float)Math.PI);
        }
    }
}
