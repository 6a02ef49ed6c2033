/*
 * A spell (data id 212) that locks onto an enemy near the mouse cursor and pelts it with delayed
 * bullets. When Shoot finds a target, it queues a Script on the screen holding ten calls of one
 * function, at 0.2 through 2.0. Each call spawns a Spell_Zappy_Brain_Bullet at a random angle,
 * given the enemy's current body position. The sound plays and the cooldown starts only when a
 * target was found. With no target, the spell stays ready and Shoot returns 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Zappy_Brain : Spell
    {
        public Spell_Zappy_Brain(Updatable owner, bool setup, int unique_id_override)
            : base(212, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup() {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");

            s_fire_volume = 0.07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }
        public override float GetCurrentCooldown()
        {
            // Component 1 scaled by the owner's cooldown, or by 1 without an owner. For example, 4
            // × 0.5 gives 2.
            return GetComponent(this, 1) * (owner != null ? owner.GetCurrentCooldown() : 1.0f);
        }
        public override float Shoot() {
            // Tests only the ready flag, not CheckReadyAndApplybuffs.
            if (!ready) return 0;

            MouseState ms = screen_source.ScreenManager._input.MouseState;
            Vector2 origin = new Vector2(ms.X, ms.Y);

            // The mouse is read in screen pixels and converted to world space before targeting.
            origin = screen_source.Camera.ConvertScreenToWorld(origin);

            Updatable targetedEnemy = null;
            // Looks for enemies only, within 3.0 of the converted cursor point.
            targetedEnemy = screen_source.current_room.TargetUpdatable(origin, 3.0f, null, false, new UpdatableType[] { UpdatableType.Enemy });
            if (targetedEnemy != null)
            {
                SpellCastData cast_data = CreateSpellCastData();
                // The closure captures targetedEnemy and cast_data, so every delayed call aims at
                // the same enemy with the same cast data.
                ScriptFunction func = new ScriptFunction(
                    (RunersTime timer, object data) =>
                    {
                        // Once the target's body is null, the remaining calls spawn nothing.
                        if (targetedEnemy.body == null) return;
                        // A random value up to 360 degrees, converted to radians.
                        float direction_radians = MathHelper.ToRadians(Globals.RandomFloat(360));
                        Spell_Zappy_Brain_Bullet bullet = new Spell_Zappy_Brain_Bullet(this, direction_radians, targetedEnemy.body.Position, -1, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        return;
                    });
                // Ten calls of the same function, spaced 0.2 apart from 0.2 to 2.0.
                Script delayed = new Script();
                delayed.AddFunction(func, 0.2f);
                delayed.AddFunction(func, 0.4f);
                delayed.AddFunction(func, 0.6f);
                delayed.AddFunction(func, 0.8f);
                delayed.AddFunction(func, 1.0f);
                delayed.AddFunction(func, 1.2f);
                delayed.AddFunction(func, 1.4f);
                delayed.AddFunction(func, 1.6f);
                delayed.AddFunction(func, 1.8f);
                delayed.AddFunction(func, 2.0f);
                screen_source.objects.Add(delayed);
            }
            else
            {
                // No target means no cooldown: ready stays true and 0 is returned.
                return 0;
            }
            // Marks the spell busy from the current game time for the computed cooldown.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            screen_source.PlaySEMSoundEffect(targetedEnemy.body.Position, s_fire, s_fire_volume);

            return GetCurrentGlobalCooldown();
        }
    }
}
