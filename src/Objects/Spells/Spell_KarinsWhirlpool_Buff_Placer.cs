/*
 * Defines a whirlpool area that swirls every player and enemy in contact with it around its
 * center. Every 0.1 seconds it also gives a whirlpool buff to contacts whose type differs from the
 * caster's. Each update rotates and rescales the puddle emitter registered on the spell before
 * triggering it. The emitter is shared through the spell, so those settings apply to every trigger
 * of that particle. Size comes from component 0 times the cast's size, and swirl force from
 * component 1.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_KarinsWhirlpool_Buff_Placer : BuffPlacer
    {
        /// <summary>
        /// The accumulated emitter rotation, which decreases by 0.1 each active update.
        /// </summary>
        float current_rot = 0;
        float force;

        public Spell_KarinsWhirlpool_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(44, spell_source, spell_source.screen_source, unique_id_override, cast_data)
	    {
            this.body.Position = position;
            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is read once at construction, so later component changes do not affect a
            // placer already on the ground.
            force = GetComponent(spell_source, 1);
	    }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void Update(RunersTime time)
        {
            bool refresh_buffs = false;
            // The 0.1-second check runs before base.Update, so it sees last_tick_time as it was
            // before this frame's base update.
            if (uber_Misc.has_time_expired(0.1f, last_tick_time, time))
            {
                refresh_buffs = true;
            }

            base.Update(time);
            // Nothing swirls while the placer is removed or still buffering.
            if (!this.remove_me && !this.buffering)
            {
                current_rot -= 0.1f;
                // The final particle scale follows visual_scale, e.g. 460 at scale 1 and 230 at
                // scale 0.5.
                this.screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0].ReleaseRotation.Value = current_rot;
                (this.screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0].Modifiers[0] as ScaleModifier).UltimateScale = 460f * this.visual_scale;
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);

                List<Updatable> victims = new List<Updatable>();
                // Players and enemies in contact are merged into one list, so both get the same
                // force rule.
                victims.AddRange(this.player_contacts);
                victims.AddRange(this.enemy_contacts);
                foreach (Updatable victim in victims)
                {
                    if (victim.body != null)
                    {
                        if (refresh_buffs)
                        {
                            // Victims of the caster's own type get no buff but still feel the
                            // swirl force below.
                            if (victim.updatable_type != spell_source.owner.updatable_type)
                            {
                                Spell_KarinsWhirlpool_Buff buff = new Spell_KarinsWhirlpool_Buff(this as BuffPlacer);
                                uber_Misc.ApplyBuffSimple(victim, buff);
                            }
                        }
                        float dist = Vector2.Distance(this.body.Position, victim.body.Position);
                        // The force falls from full at the center to half at the edge. With force
                        // 10, size 4 and distance 2, it is 7.5. MathHelper.Lerp does not clamp, so
                        // a victim past the edge gets less than half.
                        float diff = MathHelper.Lerp(force, force / 2, dist / current_bullet_size);
                        Vector2 direction = uber_Misc.GetVectorToVector(victim.body.Position, this.body.Position);
                        // The pull toward the center is turned by π/2 − 0.4 (about 1.17) radians,
                        // so the push is mostly sideways with a little inward pull, and victims
                        // circle.
                        uber_Misc.RotateVector(ref direction, (float)(Math.PI / 2 - 0.4));
                        victim.ApplyForce(direction, diff);
                    }
                }
            }
        }
    }
}
