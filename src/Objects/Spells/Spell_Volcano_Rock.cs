/*
 * A static, destructible volcano rock created by a spell at a given position. It has 10 HP and a
 * body built from its idle texture in collision category Cat9. Each time shoot_period has elapsed,
 * it fires a Spell_Volcano_Bullet in a random direction from its position, passing the public
 * spell_cast_data and adding the bullet to the spell's bullets list. Once duration has passed
 * since spawn_time, it dies. Both timings come from the spell's components, and the death sounds
 * and particle are registered up front.
 */
using System;
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Volcano_Rock : Destructible
    {
        /// <summary>
        /// Lifetime measured from spawn_time, taken from spell component 1.
        /// </summary>
        float duration;
        float shoot_period;

        TimeSpan spawn_time = TimeSpan.Zero;
        /// <summary>
        /// Starts at zero, not at the spawn time, so the first shot is timed from game time zero.
        /// </summary>
        TimeSpan last_shoot_time = TimeSpan.Zero;

        /// <summary>
        /// Not set in the constructor. Whatever the creator assigns is passed to every bullet, and
        /// null is passed if nothing is assigned.
        /// </summary>
        public SpellCastData spell_cast_data;

        public Spell_Volcano_Rock(Spell source, Vector2 position, int unique_id_override) 
            : base(unique_id_override)
        {
            unique_object_id = 10;
            screen_source = source.screen_source;
            spell_source = source;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager,"SpellSprites/volcano_sprite");
            utm.SetStandardAnimation(texture_idle);
            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = .20f;

            base_density =  1f; //heaviest except for ores, so it cannot be kicked around much
            base_hp = 10;
            current_hp = base_hp;
            max_hp = current_hp;

            body = UberLibrary.uber_Misc.CreateBodyFromTexture(utm.GetTexture(), screen_source, 1f, 1); //more impenetrable
            // The rock is static so it cannot be pushed. Cat9 is the category that
            // Spell_Warlock_Trials_Bullet hits and stops on.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;

            duration = GetComponent(spell_source, 1);
            shoot_period = GetComponent(spell_source, 0);

            // Marks the start of the lifetime for the duration check in Update.
            spawn_time = screen_source.time.gameTime;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Example: with a shoot_period of 0.5 and a duration of 3, about six bullets are fired
            // before the rock dies.
            if(uber_Misc.has_time_expired(shoot_period, last_shoot_time, time))
            {
                last_shoot_time = time.gameTime;

                Spell_Volcano_Bullet bullet = new Spell_Volcano_Bullet(spell_source, body.Position, Globals.RandomFloat(MathHelper.TwoPi), -1, spell_cast_data);
                bullet.FinalizeSetup();
                // Bullets are tracked in the spell's list rather than by the rock.
                spell_source.bullets.Add(bullet);
            }

            // The lifetime check runs after the shoot check, so a shot that is due on the final
            // update still fires.
            if (uber_Misc.has_time_expired(duration, spawn_time, time))
            {
                Die();
            }
        }
    }
}
