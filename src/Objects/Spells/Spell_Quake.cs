/*
 * Implements an area spell. When cast, it pushes every potential victim in the current room that
 * is not marked for removal and still has a body, using a random direction and component 2 as the
 * force value, and applies the spell's on-hit buffs to each. It then plays a sound and shakes the
 * camera. Setup adds a quake buff and a quake stun buff to the enemy list when BuffsNotSetup
 * reports true.
 */
using System.Collections.Generic;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Quake : Spell
    {
        public Spell_Quake(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Quake, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/quake");
            s_fire_volume = 0.1f;
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Quake_Buff(this));
                applies_on_enemy.Add(new Spell_Quake_StunBuff(this));
            }
        }
        public override float Shoot()
        {
            //First and foremost!
            if (CheckReadyAndApplybuffs(false))
            {
                // Component 2 is passed to ApplyForce as its second argument for every victim.
                float distance = GetComponent(this, 2);
                List<Updatable> potential_victims = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
                foreach (Updatable pv in potential_victims)
                {
                    // Skips objects marked for removal or without a body, so only objects with a
                    // live body are pushed and buffed.
                    if (!pv.remove_me && pv.body != null)
                    {
                        // 6.2831855 is 2π as a float, so the push angle can fall anywhere in a
                        // full turn.
                        pv.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(6.2831855f)), distance);
                        uber_Misc.ApplyBuffs(pv, this, Utilities.Enums.BuffSourceList.AppliesOnHit);
                    }
                }
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                screen_source.TriggerCameraShake(3.0f, 0.8f);
                // Returns the global cooldown after a cast, and 0 when the check fails.
                return GetCurrentGlobalCooldown();
            }
            return 0.0f; //Cannot shoot, just return.
        }
    }
}
