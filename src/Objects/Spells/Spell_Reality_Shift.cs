/*
 * Swap spell that picks a random movable victim in the current room, exchanges positions with the
 * caster and applies its on-hit buffs to that victim. It checks ready itself instead of calling
 * CheckReadyAndApplybuffs. SetSpellShotTimings runs only on a successful swap, so an empty room or
 * a fizzle returns 0 without it. The cooldown comes from component 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Reality_Shift : Spell
    {
        /// <summary>
        /// Particle shown at the caster's starting spot.
        /// </summary>
        private int particlePlayer;
        /// <summary>
        /// Particle shown at the chosen victim's starting spot.
        /// </summary>
        private int particleEnemy;

        public Spell_Reality_Shift(Updatable owner, bool setup, int unique_id_override) :
            base(124, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/reality_shift");
            s_fire_volume = .1f;
            particlePlayer = screen_source.RegisterPEMParticle("particles/xml/reality_shift_player");
            particleEnemy = screen_source.RegisterPEMParticle("particles/xml/reality_shift_enemy");
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Buffs.Spell_Reality_Shift_Buff(this));
            }
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!ready)
            {
                return 0;
            }
            Room room = screen_source.current_room;
            List<Updatable> choices = room.GetAllObjects(GetPotentialEntityVictimTypes());
            // Immovable entities are dropped before the choice is made, so a swap never targets
            // them.
            Enemy.RemoveImmovableEntities(ref choices);
            // SpellCastFizzles runs only when there is a candidate, because && stops on an empty
            // list.
            if (choices.Count > 0 && !SpellCastFizzles())
            {
                int rand_selection = Globals.RandomInt(choices.Count);
                // Both positions are copied before either body moves, so the second assignment
                // still uses the original value.
                Vector2 original_pos = choices[rand_selection].body.Position;
                Vector2 player_pos = owner.body.Position;

                choices[rand_selection].body.Position = player_pos;
                owner.body.Position = original_pos;
                UberLibrary.uber_Misc.ApplyBuffs(choices[rand_selection], this,
                    Enums.BuffSourceList.AppliesOnHit);

                // By this point owner.body.Position is the victim's old spot.
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_pitch, s_fire_cooldown);
                screen_source.TriggerPEMParticle(particleEnemy, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(original_pos));
                screen_source.TriggerPEMParticle(particlePlayer, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(player_pos));
                SetSpellShotTimings();
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }
    }
}
