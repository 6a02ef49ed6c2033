/*
 * Holds four spells: a parasite bullet fired from the owner's position, a launcher bullet with a
 * caller-chosen duration, a spell that spawns a dark-launcher enemy, and an offering. The offering
 * scatters stat pickups and later hits every potential entity victim in the room with a buff. It
 * keeps two index-aligned lists, spell_buffs and grab_times, which Shoot fills and Update drains
 * once a buff's grab time runs out. Update removes from both lists at the same index so the pairs
 * stay matched.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    internal class Spell_Dark_Parasite : Spell
    {
        public Spell_Dark_Parasite(Updatable owner, bool setup, int unique_id_override)
            : base(446, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/parasite_shoot");
            s_fire_volume = 0.07f;
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/parasite_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/parasite_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            // The bullet gets the owner's position as well as its rotation, unlike the bombs,
            // which pass only an angle.
            Spell_Dark_Parasite_Bullet dp = new Spell_Dark_Parasite_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            dp.FinalizeSetup();
            bullets.Add(dp);
            return GetCurrentGlobalCooldown();
        }
    }
    internal class Spell_Dark_Launcher : Spell
    {
        public Spell_Dark_Launcher(Updatable owner, bool setup, int unique_id_override)
            : base(448, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.05f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }
        /// <summary>
        /// Range is read from spell component 0.
        /// </summary>
        public override float GetCurrentRange()
        {
            return GetComponent(this, 0);
        }
        public override float Shoot()
        {
            // The parameterless override fires with a duration of 1.
            return Shoot(1f);
        }
        /// <summary>
        /// This overload skips CheckReadyAndApplybuffs, so it spawns a bullet on every call. The
        /// bullet also joins bullets before FinalizeSetup runs, the reverse of the other spells.
        /// </summary>
        public float Shoot(float duration)
        {
            Spell_Dark_Launcher_Bullet dlb = new Spell_Dark_Launcher_Bullet(this, owner.body.Rotation, -1, duration, null);
            bullets.Add(dlb);
            dlb.FinalizeSetup();
            return GetCurrentGlobalCooldown();
        }
    }
    internal class Spell_Summon_Dark_Launcher : Spell
    {
        public Spell_Summon_Dark_Launcher(Updatable owner, bool setup, int unique_id_override)
            : base(449, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/spirit_keeper_ghost_explosion", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Enemy_Dark_Launcher launcher = new Enemy_Dark_Launcher(screen_source, -1);
            // The spawn point comes from RandomPointInRoom with argument 2f, where the shrine
            // summon uses 1f.
            launcher.ReadyGo(screen_source.current_room.RandomPointInRoom(2f));
            return GetCurrentGlobalCooldown();
        }
    }
    internal class Spell_VispersDarkOffering : Spell
    {
        /// <summary>
        /// Index-aligned with grab_times: entry i is the buff from one cast, and grab_times[i] is
        /// how long after that buff's time_applied it fires.
        /// </summary>
        List<Buff> spell_buffs;
        List<float> grab_times;
        public Spell_VispersDarkOffering(Updatable owner, bool setup, int unique_id_override)
            : base(447, owner, setup, unique_id_override)
        {
            spell_buffs = new List<Buff>();
            grab_times = new List<float>();
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_start");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_trigger");
            s_explode_volume = 0.1f;
        }
        /// <summary>
        /// Walks the pending offerings. Once the grab time has elapsed since time_applied, the buff
        /// is applied to every entity victim in the room and the pair is removed.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            for (int i = 0; i < spell_buffs.Count; i++)
            {
                if (uber_Misc.has_time_expired(grab_times[i], spell_buffs[i].time_applied, time))
                {
                    // Clearing replaces whatever applies_on_enemy held, so ApplyBuffs with
                    // AppliesOnHit applies only this offering's buff.
                    applies_on_enemy.Clear();
                    applies_on_enemy.Add(spell_buffs[i]);
                    foreach (Entity e in screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes()))
                        uber_Misc.ApplyBuffs(e, this, Enums.BuffSourceList.AppliesOnHit);
                    grab_times.RemoveAt(i);
                    spell_buffs.RemoveAt(i);
                    // Stepping back after RemoveAt makes the entry that shifted into slot i get
                    // checked this frame too. For example, with 3 entries, removing index 0 moves
                    // the old index 1 to 0.
                    i--;
                    screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 30, DataLoader.UI_white_pixel,
                            uber_Misc.ApplyAlpha(Color.Black, 120), 0);
                    screen_source.TriggerCameraShake(4, 0.5f, false);
                    // Vector2.Zero is passed as the sound's position.
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, s_explode, s_explode_volume, s_explode_cooldown);
                }
            }
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_VispersDarkOffering_Buff spell_buff = new Spell_VispersDarkOffering_Buff(this);
            // This instance gets a deep copy of buff_data in place of the one the constructor set.
            spell_buff.buff_data = spell_buff.buff_data.DeepCopy();
            spell_buff.unique_instance_id = RoomController.NextBuffUniqueID();
            // Update measures the grab time from this game time.
            spell_buff.time_applied = screen_source.time.gameTime;
            spell_buffs.Add(spell_buff);

            // Component 0 is the stat value given to every pickup; component 1 is the grab time,
            // which is also used as each pickup's duration.
            float percent = GetComponent(this, 0);
            grab_times.Add(GetComponent(this, 1));
            for (int i = 0; i < 20; i++)
            {
                Pickup_VisperDarkOffering pickup = new Pickup_VisperDarkOffering(screen_source, spell_buff, -1);
                // i % 10 picks one of ten stat fields, so the 20 pickups give two of each; for
                // example, i = 13 sets damage_input.
                switch (i % 10)
                {
                    case 0: pickup.move_speed = percent; break;
                    case 1: pickup.damage_output = percent; break;
                    case 2: pickup.damage_input = percent; break;
                    case 3: pickup.body_density = percent; break;
                    case 4: pickup.cd = percent; break;
                    case 5: pickup.gcd = percent; break;
                    case 6: pickup.bullet_duration = percent; break;
                    case 7: pickup.knockback = percent; break;
                    case 8: pickup.bullet_speed = percent; break;
                    case 9: pickup.bullet_size = percent; break;
                }
                pickup.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(.5f));
                // Reads the grab time just appended for this cast.
                pickup.duration = grab_times[grab_times.Count - 1];
                screen_source.objects.Add(pickup);
            }

            // This fade lasts 15, shorter than the 30 used when the offering triggers in Update.
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 15, DataLoader.UI_white_pixel,
                        uber_Misc.ApplyAlpha(Color.Black, 120), 0);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
