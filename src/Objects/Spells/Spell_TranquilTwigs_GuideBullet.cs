/*
 * Keeps an invisible guide on the caster that, at random intervals, spawns up to four twig
 * bullets, one per slot. When the last slot fills, or a spawn finds none free, it applies the
 * spell's caster buffs and launches itself toward the mouse, and spawning and following then stop.
 * The guide dies when the caster or its body is gone, or when every slot is empty or marked
 * remove_me.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.Objects.Buffs;
using Krypton.Lights;
using Runers.ScreenSystem;
using System.Collections.Concurrent;

namespace Runers.Objects.Spells
{
    class Spell_TranquilTwigs_GuideBullet : Bullet
    {
        /// <summary>
        /// current_spawn_time, the wait before the next spawn, is min_spawn_time plus a random
        /// amount up to max_spawn_time; it starts at 0.
        /// </summary>
        public float min_spawn_time = 1;
        public float max_spawn_time = 5;
        float current_spawn_time;
        System.TimeSpan last_spawn_time = System.TimeSpan.Zero;
        Spell_TranquilTwigs_Bullet[] bullets;
        float rot_tracker = 0;

        public bool launched;
        public Spell_TranquilTwigs_GuideBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(214, unique_id_override, source, cast_data)
        {
            // Category.None gives the guide no collision category, and CollisionEvent also always
            // returns false.
            CreateStandardBody(Category.None);
            SetBodyPosition();
            bullets = new Spell_TranquilTwigs_Bullet[4];
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The spell's component 2 replaces the default maximum of 5.
            max_spawn_time = GetComponent(this.spell_source, 2);
            handles_room_bounds = false;
            use_particle_trail = false;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // rot_tracker grows 0.06 radians per update and sets the starting angle of each new
            // twig.
            rot_tracker+=0.06f;
            if (spell_source.owner != null && spell_source.owner.body != null && !launched)
            {
                if (uber_Misc.has_time_expired(current_spawn_time, this.last_spawn_time, time))
                {
                    
                    //Spawn projectile
                    last_spawn_time = time.gameTime;
                    // Example: min 1, max 5 and a roll of 2.5 give a wait of 3.5 before the next
                    // spawn.
                    current_spawn_time = min_spawn_time + Globals.RandomFloat(max_spawn_time);

                    // -1 means all four slots hold live twigs, so the guide launches instead of
                    // spawning.
                    int slot = FindEmptySlot();
                    if (slot == -1)
                    {
                        UberLibrary.uber_Misc.ApplyBuffs(spell_source.owner, spell_source, BuffSourceList.AppliesToCaster);
                        Launch();
                    }
                    else
                    {
                        // Slots sit a quarter turn apart, so slot 2 starts at rot_tracker + π.
                        Spell_TranquilTwigs_Bullet new_bullet = new Spell_TranquilTwigs_Bullet(this.spell_source, this, this.rot_tracker + ((float)(Math.PI / 2) * slot), -1, this.spell_cast_data);
                        new_bullet.FinalizeSetup();
                        bullets[slot] = new_bullet;
                        // The twig is tracked in the spell's bullets list as well as in this slot.
                        spell_source.bullets.Add(new_bullet);
                        // Launches in the same update that fills the last slot, without waiting
                        // for the next spawn time.
                        if (FindEmptySlot() == -1)
                        {
                            UberLibrary.uber_Misc.ApplyBuffs(spell_source.owner, spell_source, BuffSourceList.AppliesToCaster);
                            Launch();
                        }

                    }
                }

                if (body != null && spell_source.owner != null)
                {

                    // Until launch, the guide is placed on the caster's position every update.
                    body.Position = spell_source.owner.body.Position;
                }
                else
                {
                    Die(true);
                }
            }
            // Also checked after launch, so a launched guide dies once all its twigs are gone.
            if (spell_source.owner == null || spell_source.owner.body == null || AllBulletsDead())
                Die(true);
        }
        int FindEmptySlot()
        {
            // A slot counts as free when it is empty or its twig is marked remove_me, so dead
            // twigs get replaced.
            if (bullets[0] == null || bullets[0].remove_me == true)
            {
                return 0;
            }
            if (bullets[1] == null || bullets[1].remove_me == true)
            {
                return 1;
            }
            if (bullets[2] == null || bullets[2].remove_me == true)
            {
                return 2;
            }
            if (bullets[3] == null || bullets[3].remove_me == true)
            {
                return 3;
            }
            return -1;
        }
        bool AllBulletsDead()
        {
            if (bullets[0] == null || bullets[0].remove_me == true)
            {
                if (bullets[1] == null || bullets[1].remove_me == true)
                {
                    if (bullets[2] == null || bullets[2].remove_me == true)
                    {
                        if (bullets[3] == null || bullets[3].remove_me == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Repeat calls do nothing. Launch clears the body's motion, then pushes it toward the
        /// mouse position in meters at the current bullet speed.
        /// </summary>
        public void Launch()
        {
            if (launched == true) return;
            launched = true;
            body.ResetDynamics();
            Vector2 mouse = spell_source.GetMousePositionMeters();
            ApplyForce(uber_Misc.GetVectorToVector(body.Position, mouse),
                current_bullet_speed);
        }
    }
}
