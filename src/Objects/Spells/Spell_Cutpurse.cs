/*
 * Implements a spell that moves one beneficial buff from a nearby enemy onto the caster. Shoot
 * searches the room for the first live enemy within 3 units of the owner that holds a non-placer
 * buff of type Buff. Only when such a target exists and the cast does not fizzle does it set shot
 * timings and transfer that buff object.
 */
using System.Collections.Generic;
using System.Linq;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Cutpurse : Spell
    {
        #region Private Members
        #endregion
        #region Public Members
        #endregion

        #region Constructor
        public Spell_Cutpurse(Updatable owner, bool setup, int unique_id_override) : base(6, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion
        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }
        public override float Shoot()
        {
            if (ready == false)
            {
                return 0;
            }
            // The remove_me and null-body checks run before the distance is measured, so dead or
            // bodiless enemies are skipped without reading body.Position.
            Updatable enemy = screen_source.current_room.enemies.Find(e => e.remove_me == false && e.body != null && 3 > Vector2.Distance(e.body.Position, owner.body.Position) &&
                e.buffs.Count > 0 && e.buffs.Exists(b => b.buff_data.from_placer == false && b.buff_data.buffType == Runers.Utilities.Enums.BuffType.Buff));
            if (enemy == null || SpellCastFizzles())
            {
                return 0;
            }
            SetSpellShotTimings();
            // Uses the same predicate as the search, so this finds the buff that qualified the
            // enemy and cannot be null.
            Buff stolen_buff = enemy.buffs.Find(b => b.buff_data.from_placer == false && b.buff_data.buffType == Runers.Utilities.Enums.BuffType.Buff);
            stolen_buff.time_applied =  screen_source.time.gameTime;
            // The buff is restarted from the current game time at double its table duration; for
            // example, a table duration of 6 becomes 12 on the thief.
            stolen_buff.buff_duration = stolen_buff.buff_data.buff_duration * 2;
            stolen_buff.source_string = "Stolen from " + enemy.name;
            owner.buffs.Add(stolen_buff);
            // The same Buff object moves from the enemy's list to the owner's, so all of its other
            // state travels with it.
            enemy.buffs.Remove(stolen_buff);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
