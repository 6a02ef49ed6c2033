/*
 * Targeted buff spell that only the caster or an enemy can receive. Shoot looks for the caster at
 * the cast point, then for an enemy, and aborts without using its cooldown if neither qualifies or
 * the cast fizzles. On success it starts the cooldown, puts a fresh Spell_Allocate_Defenses_Buff
 * in the matching buff list and applies it. It then queues a Script that fires three particle
 * bursts on the target and plays the cast sound at the caster.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using Runers.Utilities;
using static Runers.Utilities.Enums;

using Microsoft.Xna.Framework.Input.Touch;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;

using Krypton.Lights;

using ProjectMercury;


using FarseerPhysics.SamplesFramework;

using UberLibrary;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_Allocate_Defenses : Spell
    {
        /// <summary>
        /// Particle handle registered in Setup and fired by the Script callbacks in Shoot.
        /// </summary>
        int particleBuff;

        public Spell_Allocate_Defenses(Updatable owner, bool setup, int unique_id_override)
            : base(304, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/allocate_defenses_shoot");
            s_fire_volume = 0.1f;
            particleBuff = screen_source.RegisterPEMParticle("particles/xml/allocate_defenses_shoot");
        }

        /// <summary>
        /// Checks ready and sets the cooldown by hand instead of calling CheckReadyAndApplybuffs,
        /// so nothing is spent until a valid target is confirmed.
        /// </summary>
        public override float Shoot()
        {
            //non-directional
            if (!ready)
                return 0;

            Vector2 cast_point = GetInstantCastPosition(spell_data.cast_range);
            Updatable targetedEnemy = null;
            Updatable targetedPlayer = null;

            // The player search uses argument 1. The enemy search, with 3, runs only when no
            // player is found, so a player at the cast point always takes precedence.
            targetedPlayer = screen_source.current_room.TargetUpdatable(cast_point, 1, null, false, new UpdatableType[] { UpdatableType.Player });
            if(targetedPlayer == null)
                targetedEnemy = screen_source.current_room.TargetUpdatable(cast_point, 3, null, false, new UpdatableType[] { UpdatableType.Enemy });

            // Fails when nothing was found or the found player is not the caster, so other players
            // cannot be buffed. Because of short-circuiting, SpellCastFizzles is only evaluated
            // once a valid target exists.
            if ((targetedPlayer == null && targetedEnemy == null) ||
                (targetedPlayer != null && targetedPlayer.unique_instance_id != owner.unique_instance_id) || SpellCastFizzles())
                return 0.0f;

            // Cooldown state changes only after every check has passed.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            //make buff
            applies_on_enemy.Clear();
            applies_on_caster.Clear();
            Buff buff = new Buffs.Spell_Allocate_Defenses_Buff(this);

            //apply new buff
            if (targetedPlayer != null)
            {
                applies_on_caster.Add(buff);
                // The caster branch applies from the AppliesToCaster list, while the enemy branch
                // applies from AppliesOnHit.
                uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);
                Script s = new Script();
                // The lambda reads the target's body position each time it runs, so later bursts
                // follow a moving target.
                ScriptFunction func = (timer, data) =>
                {
                    screen_source.TriggerPEMParticle(particleBuff, ConvertUnits.ToDisplayUnits(targetedPlayer.body.Position));
                };
                // Three bursts, at offsets 0, 0.05 and 0.1; the script only runs once it is added
                // to screen_source.objects.
                s.AddFunction(func, 0.0f);
                s.AddFunction(func, 0.05f);
                s.AddFunction(func, 0.1f);
                screen_source.objects.Add(s);
            }
            else if (targetedEnemy != null)
            {
                applies_on_enemy.Add(buff);
                uber_Misc.ApplyBuffs(targetedEnemy, this, BuffSourceList.AppliesOnHit);
                Script s = new Script();
                ScriptFunction func = (timer, data) =>
                {
                    screen_source.TriggerPEMParticle(particleBuff, ConvertUnits.ToDisplayUnits(targetedEnemy.body.Position));
                };
                s.AddFunction(func, 0.0f);
                s.AddFunction(func, 0.05f);
                s.AddFunction(func, 0.1f);
                screen_source.objects.Add(s);
            }
            // The sound plays at the caster's position even when the target is an enemy.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();

        }
    }
}
