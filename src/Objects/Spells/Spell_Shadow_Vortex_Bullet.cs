/*
 * Defines a stationary vortex bullet that appears at a given point and bursts when its duration
 * runs out. The constructor records the target point through SetDirectionRotationInstant. The
 * first update moves the body there, checks room bounds, sets collision category 3 and plays the
 * explosion particle. On timeout, Die runs a one-off area hit on all potential victims within the
 * bullet size, with multiple hits allowed only during that burst.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;
using Microsoft.VisualBasic;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Vortex_Bullet : Bullet
    {
        
        public Spell_Shadow_Vortex_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(125, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationInstant(position);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier; }

        public override void FinalizeSetup()
        {
            // The trail particle marks the recorded fire position before the base finalize runs.
            screen_source.TriggerPEMParticle(spell_source.particle_trail,
                ConvertUnits.ToDisplayUnits(fire_position));
            base.FinalizeSetup(); 
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                if (!expired)
                {
                    uber_Misc.AOEFunction function = null;
                    function = (Updatable source, Updatable target) =>
                        {
                            target.OnHit(this);
                        };
                    // Multiple hits are enabled only for this burst and set back to false right
                    // after it.
                    this.bullet_data.can_hit_multiple_times = true;
                    UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, (GetCurrentBulletSize()),
                        function, GetPotentialAllVictimTypes());
                    this.bullet_data.can_hit_multiple_times = false;
                }
                // This repeated check skips cleanup if remove_me was set during the burst.
                if (remove_me)
                    return;
                remove_me = true;
                CleanBody();
            }
        }

        private bool positionSet = false;

        public override void Update(RunersTime time)
        {
            // fire_time comes from the first update, so the duration counts from then.
            if (this.fire_time == TimeSpan.Zero)
            {
                this.fire_time = time.gameTime;
            }
            if (!positionSet)
            {
                body.Position = this.fire_position;
                HandleRoomBounds();
                // If the bounds check flagged removal, the bullet stops before showing its
                // particle or bursting.
                if (remove_me)
                    return;
                this.body.CollisionCategories = Category.Cat3;

                positionSet = true;
                screen_source.TriggerPEMParticle(spell_source.particle_explosion,
                    MyPositionInPixels, visual_scale);

            }

            if (remove_me)
                return;

            // Die(false) on timeout makes the burst fire.
            if ((UberLibrary.uber_Misc.has_time_expired(duration, fire_time, time)))
            {
                this.Die(false);
            }
        }
    }
}
