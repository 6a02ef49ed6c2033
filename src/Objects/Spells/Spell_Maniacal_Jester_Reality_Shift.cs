/*
 * Swaps the caster's position with a random movable entity in the current room and applies the
 * spell's on-hit buffs to that entity. Setup registers the sound, two particle effects and the
 * reality-shift buff. Shoot needs the spell to be ready and a non-empty candidate list that
 * survives the fizzle check. It returns the global cooldown when the swap happens and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Reality_Shift : Spell
    {
        int particlePlayer;
        int particleEnemy;
        public Spell_Maniacal_Jester_Reality_Shift(Updatable owner, bool setup, int unique_id_override)
            : base(354, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/reality_shift");
            this.s_fire_volume = 0.1f;

            this.particlePlayer = screen_source.RegisterPEMParticle("particles/xml/reality_shift_player");
            this.particleEnemy = screen_source.RegisterPEMParticle("particles/xml/reality_shift_enemy");

            if (BuffsNotSetup())
            {
                this.applies_on_enemy.Add(new Buffs.Spell_Maniacal_Jester_Reality_Shift_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!this.ready)
            {
                return 0.0f;
            }

            Room current_room = screen_source.current_room;
            
            List<Updatable> valid_player_exchanges = current_room.GetAllObjects(GetPotentialEntityVictimTypes());
            // Entities that Enemy.RemoveImmovableEntities drops are never candidates for the swap.
            Enemy.RemoveImmovableEntities(ref valid_player_exchanges);

            if (valid_player_exchanges.Count > 0 && !SpellCastFizzles())
            {
                int selection = Runers.Utilities.Globals.RandomInt(valid_player_exchanges.Count);

                FarseerPhysics.Dynamics.Body b1 = valid_player_exchanges[selection].body;
                FarseerPhysics.Dynamics.Body b2 = owner.body;

                // temp keeps the victim's old position. Without it, both bodies would end up at
                // the owner's position.
                Microsoft.Xna.Framework.Vector2 temp = b1.Position;
                b1.Position = b2.Position;
                b2.Position = temp;

                UberLibrary.uber_Misc.ApplyBuffs(valid_player_exchanges[selection], this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);

                this.screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_pitch, this.s_fire_cooldown);
                // temp is the victim's old spot, where the owner now stands. b1.Position is the
                // owner's old spot, where the victim now stands.
                screen_source.TriggerPEMParticle(this.particleEnemy, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(temp));
                screen_source.TriggerPEMParticle(this.particlePlayer, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(b1.Position));
                // Shot timings are set only after a successful swap.
                this.SetSpellShotTimings();
                return GetCurrentGlobalCooldown();
            }
            // An empty candidate list or a fizzle returns 0 and sets no timings, so the attempt
            // does not trigger the global cooldown.
            return 0.0f;
        }
    }
}
