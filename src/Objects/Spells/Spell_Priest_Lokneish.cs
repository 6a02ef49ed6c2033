/*
 * Targeted dispel. Shoot looks for an enemy with TargetUpdatable around the mouse position and
 * removes one randomly chosen buff from it. Candidates are entries of type Buff that are neither
 * from a placer nor permanent. The spell only goes on cooldown after a removal. With no target, no
 * candidates or a fizzle, Shoot returns 0 and leaves ready unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Priest_Lokneish : Spell
    {
        #region Information
        public Spell_Priest_Lokneish(Updatable owner, bool setup, int unique_id_override)
            : base(5, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            #region Sounds
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/priest_debuff");
            this.s_fire_volume = .1f;
            #endregion

            #region Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/priest_debuff");
            #endregion
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            if (!ready)
                return 0;

            List<Buff> remove_from = new List<Buff>();
            Vector2 mouse_position = GetMousePositionMeters();
            Updatable target1 = screen_source.current_room.TargetUpdatable(mouse_position, 3, null, false, UpdatableType.Enemy);

            if (target1 == null)
            {
                return 0;
            }

            if (target1 != null)
            {
                foreach (Buff b in target1.buffs)
                {
                    // Candidates are collected into a separate list first because removing from
                    // target1.buffs while enumerating it would throw.
                    if (b.buff_data.buffType == Enums.BuffType.Buff && !b.buff_data.from_placer && !b.buff_data.permanent)
                    {
                        remove_from.Add(b);
                    }
                }
            }

            // SpellCastFizzles is only consulted when there is something to remove, because ||
            // short-circuits.
            if (remove_from.Count == 0 || SpellCastFizzles())
            {
                return 0;
            }

            // One candidate is picked by a random index and removed from the target's live buff
            // list.
            target1.buffs.Remove(remove_from[Globals.RandomInt(remove_from.Count)]);

            // Shoot tested ready by hand at the start, so the fire time, cooldown and ready flag
            // are also set by hand here.
            this.fire_time = screen_source.time.gameTime;
            this.current_cooldown = GetCurrentCooldown();
            ready = false;

            // The sound and particle play at the target, not at the caster.
            screen_source.PlaySEMSoundEffect(target1.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, target1.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
