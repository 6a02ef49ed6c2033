/*
 * Defines a set of Spell subclasses, each with a Setup that registers sounds, particles or
 * textures and a Shoot that decides whether to fire. Most Shoot methods follow one path: return 0
 * if the spell may not fire, otherwise build bullets, call FinalizeSetup on each, add them to the
 * inherited bullets list, and return GetCurrentGlobalCooldown. Spell_Bonetrops and
 * Spell_Hatchet_Volley spread their bullets over time through a Script placed in
 * screen_source.objects. Spell_GooTrail's Shoot only arms state that its Update then acts on.
 * Setup must run before Shoot, because Shoot and the bullets use the handles it fills.
 */
using System;
using System.Collections.Generic;
using Steamworks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.Framework;
 
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Picks the room boundary farthest from the owner and fires a wall of bullets from the points
    /// the room returns for it, all travelling in one direction chosen from that boundary.
    /// </summary>
    class Spell_UndeadWall : Spell
    {
        public Spell_UndeadWall(Updatable owner, bool setup, int unique_id_override = -1)
            : base(504, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/wall_spell_shoot");
            s_fire_volume = 0.11f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/earthboss2_wall_explode");
            s_explode_volume = 0.08f;
            s_explode_cooldown = 1;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/undead_wall_trail");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;
            // The fire sound plays before the wall is chosen, so it still sounds when
            // FireBulletsAtOnceGap spawns nothing.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            //Range check for which wall to spawn
            float[] distances = new float[5];
            // Index 0 is left unused, so indices 1 to 4 mean top, right, bottom and left. These
            // are the same numbers later passed to GetWallPoints.
            distances[1] = MathHelper.Distance(owner.body.Position.Y, screen_source.current_room.world_boundary_top);
            distances[2] = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_right);
            distances[3] = MathHelper.Distance(owner.body.Position.Y, screen_source.current_room.world_boundary_bottom);
            distances[4] = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_left);
            int chosen_range = 0;
            float chosen_range_distance = 0;
            // This keeps the largest distance, and the strict > keeps the earliest boundary on a
            // tie. Example: the owner is at X=2, Y=8 in a room with top 0, right 10, bottom 10 and
            // left 0. The distances are 8, 8, 2 and 2, so top (1) wins over right. If every
            // distance is 0, chosen_range stays 0.
            for (int i = 1; i <= 4; ++i)
            {
                if (distances[i] > chosen_range_distance)
                {
                    chosen_range_distance = distances[i];
                    chosen_range = i;
                }
            }
            // Mapping: 1 gives π/2, 2 gives π, and 3 gives 3π/2. Both 4 and 0 keep the default
            // angle of 0.
            float chosen_range_angle = 0;
            if (chosen_range == 1) chosen_range_angle = MathHelper.PiOver2;
            else if (chosen_range == 2) chosen_range_angle = MathHelper.Pi;
            else if (chosen_range == 3) chosen_range_angle = MathHelper.Pi + (float)(Math.PI * 0.5);
            // GetWallPoints receives the chosen boundary index and the two fractions 0.5 and 0.6.
            // How the points are laid out is decided inside the room.
            List<Vector2> points = screen_source.current_room.GetWallPoints(chosen_range, 0.5f, 0.6f);
            FireBulletsAtOnceGap(points, chosen_range_angle);
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Creates one Spell_UndeadWall_Bullet per point. All of them share one SpellCastData, so
        /// the whole wall counts as a single cast. A list of 10 or fewer points spawns nothing, but
        /// the cooldown is still returned by Shoot.
        /// </summary>
        private void FireBulletsAtOnceGap(List<Vector2> points, float direction)
        {
            //1. Must have more than 10 points
            if (points.Count > 10)
            {
                SpellCastData cast_data = CreateSpellCastData();
                for (int i = 0; i < points.Count; ++i)
                {
                    Spell_UndeadWall_Bullet bullet = new Spell_UndeadWall_Bullet(this, points[i], direction,-1,cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            }
        }

        /// <summary>
        /// Groups a direction, an origin and one inner SpellCastData for a wall cast.
        /// </summary>
        class UndeadWallSpellCastData
        {
            public float direction;
            public Vector2 origin;
            public SpellCastData cast_data; //a single inner cast data

            public UndeadWallSpellCastData() { }
        }
    }

    /// <summary>
    /// Fires one Spell_Poisongedden_Bullet toward the mouse position. It uses shoot and explode
    /// sounds and a second explosion particle slot.
    /// </summary>
    class Spell_PoisonExplosion : Spell
    {
        public Spell_PoisonExplosion (Updatable owner, bool setup, int unique_id_override = -1)
            : base(502, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -0.75f;

            //particles
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/poisongedden_shoot");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(false) == false) return 0; //this shot doesnt do damage
            // This call also passes s_fire_cooldown, which Setup here never sets, so it keeps
            // whatever value the base class holds.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // The bullet gets a target point in meters instead of an angle, unlike most spells in
            // this file.
            Spell_Poisongedden_Bullet bullet = new Spell_Poisongedden_Bullet(this, GetMousePositionMeters(), -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Shoot only arms this spell. Update then drops a Spell_GooTrail_Buff_Placer at the owner's
    /// position every 0.1 seconds until current_duration seconds have passed since fire_time.
    /// </summary>
    class Spell_GooTrail : Spell
    {
        TimeSpan last_lay_time = TimeSpan.Zero; //only used if this moves
        /// <summary>
        /// This is the length of the laying window in seconds. Shoot sets it to 2 on every cast.
        /// </summary>
        public float current_duration;
        /// <summary>
        /// True from Shoot until the window expires. While it is false, Update only runs the base
        /// logic.
        /// </summary>
        bool fired = false;
        /// <summary>
        /// One cast data is shared by every placer from the same cast. It is replaced on each
        /// Shoot, and placers already laid keep the one they were given.
        /// </summary>
        SpellCastData cast_data;
        public Spell_GooTrail(Updatable owner, bool setup, int unique_id_override = -1)
            : base(500, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/goo_trail", ParticleDepth.UnderObjects);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (owner == null || owner.body == null) return; //nothing to do here
            if (fired == true)
            {
                if (UberLibrary.uber_Misc.has_time_expired(0.1f, last_lay_time, time))
                {
                    // The timer resets before the enemy check. So a tick on which an enemy is
                    // disabled skips that placer rather than laying it on the next frame.
                    last_lay_time = time.gameTime;
                    // Owners that are not Enemy always lay placers. An Enemy lays them only while
                    // its utm.enabled is true.
                    if((owner is Enemy) == false || (owner as Enemy).utm.enabled == true)
                    {
                        Spell_GooTrail_Buff_Placer placer = new Spell_GooTrail_Buff_Placer(this, owner.body.Position, -1, cast_data);
                        placer.FinalizeSetup();
                        // Placers go into screen_source.objects, not this spell's bullets list.
                        screen_source.objects.Add(placer);
                    }
                }
                // Once current_duration seconds have passed since fire_time, laying stops until
                // the next Shoot sets fired again.
                if (UberLibrary.uber_Misc.has_time_expired(current_duration, fire_time, time))
                {
                    fired = false;
                }
            }
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            cast_data = CreateSpellCastData();
            fired = true;
            // fire_time comes from screen_source.time, so Update measures the window from this
            // cast.
            fire_time = screen_source.time.gameTime;
            current_duration = 2;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Spawns one Spell_PoisonCataclysm_Bullet at the owner's current position. No fire sound is
    /// registered or played here, only the explosion sound.
    /// </summary>
    class Spell_PoisonCataclysm : Spell
    {
        public Spell_PoisonCataclysm (Updatable owner, bool setup, int unique_id_override = -1)
            : base(501, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -0.75f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/poison_cataclysm_explosion", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_PoisonCataclysm_Bullet bullet = new Spell_PoisonCataclysm_Bullet(this, owner.body.Position, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Sends one healing bullet at a randomly chosen wounded object of the owner's side. It returns
    /// 0 whenever no valid target exists.
    /// </summary>
    class Spell_DivineHealing : Spell
    {
        public Spell_DivineHealing(Updatable owner, bool setup, int unique_id_override = -1) : base(498, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/divine_guidance_shoot");
            s_fire_volume = 0.20f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/divine_guidance_explode");
            s_explode_volume = 0.18f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/divine_healing_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/divine_healing_explode");
        }

        public override float Shoot()
        {
            // Only the ready flag is tested here, not CheckReadyAndApplybuffs.
            if (ready == false) return 0;

            // A shooter in collision category Cat4 searches players. Any other category searches
            // enemies.
            UpdatableType target_type = shooter_category == FarseerPhysics.Dynamics.Category.Cat4 ? UpdatableType.Player : UpdatableType.Enemy;

            //using time to fire check here, since we dont want these shots to hit friendles, and the shot CheckReadyAndApplybuffs() should apply globals, we get two full shots when we attack
            List<Updatable> damaged_objects = screen_source.current_room.GetAllObjects(target_type); //might not have who to heal
            // Because of short-circuit evaluation, SpellCastFizzles is only called when the room
            // has at least one object of the target type. A fizzle returns 0 before any timings
            // are set.
            if (damaged_objects.Count == 0 || SpellCastFizzles()) return 0;

            //filter any at full hp or ourselves
            damaged_objects.RemoveAll(o => (o is Entity) == false || (o as Entity).current_hp >= (o as Entity).max_hp || o == owner);
            // The RemoveAll above drops anything that is not an Entity, anything with current_hp
            // at or above max_hp, and the owner itself. So a caster who is the only wounded one
            // gets no heal.
            if (damaged_objects.Count == 0) return 0; //nobody damaged!

            // RandomInt(count) is used as an index, so every remaining wounded target has the same
            // chance.
            Updatable target = damaged_objects[Globals.RandomInt(damaged_objects.Count)];

            // Shot timings are only set once a target exists, so every earlier return of 0 leaves
            // them untouched.
            SetSpellShotTimings();
            Spell_DivineHealing_Bullet bullet = new Spell_DivineHealing_Bullet(this, target, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires three Spell_BoneSpikeLine_Bullet_Token bullets in a fan: one along the owner's
    /// rotation and one 30 degrees to each side.
    /// </summary>
    class Spell_BoneSpikeLine : Spell
    {
        public Spell_BoneSpikeLine(Updatable owner, bool setup, int unique_id_override = -1)
            : base(392, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = 0.17f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = 0.20f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack_white", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Only readiness is checked, and SetSpellShotTimings is then called directly instead
            // of going through CheckReadyAndApplybuffs.
            if (ready == false) return 0;
            SetSpellShotTimings(); //take time to carry out this attack

            // All three tokens share this one cast data, so the fan counts as a single cast.
            SpellCastData cast_data = CreateSpellCastData();
            Spell_BoneSpikeLine_Bullet_Token bullet = new Spell_BoneSpikeLine_Bullet_Token(this, owner.body.Rotation, -1, cast_data);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            bullet = new Spell_BoneSpikeLine_Bullet_Token(this, owner.body.Rotation + MathHelper.ToRadians(30), -1, cast_data);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            bullet = new Spell_BoneSpikeLine_Bullet_Token(this, owner.body.Rotation - MathHelper.ToRadians(30), -1, cast_data);
            bullet.FinalizeSetup();
            bullets.Add(bullet);



            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires a single Spell_BoneSpikeCircle_Bullet_Token along the owner's rotation, with the earth
    /// spike sounds and the dust and crack particles.
    /// </summary>
    class Spell_BoneSpikeCircle : Spell
    {
        public Spell_BoneSpikeCircle(Updatable owner, bool setup, int unique_id_override = -1)
            : base(394, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = 0.17f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = 0.20f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack_white", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (ready == false) return 0;

            SetSpellShotTimings();
            Spell_BoneSpikeCircle_Bullet_Token bullet = new Spell_BoneSpikeCircle_Bullet_Token(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            // use_particle_trail is switched on for this token only after FinalizeSetup has run.
            bullet.use_particle_trail = true;
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Same flow as Spell_BoneSpikeCircle but with a Spell_BoneSpikeSnake_Bullet_Token.
    /// </summary>
    class Spell_BoneSpikeSnake : Spell
    {
        public Spell_BoneSpikeSnake(Updatable owner, bool setup, int unique_id_override = -1)
            : base(395, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = 0.17f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = 0.20f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack_white", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (ready == false) return 0;

            SetSpellShotTimings();
            Spell_BoneSpikeSnake_Bullet_Token bullet = new Spell_BoneSpikeSnake_Bullet_Token(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            // As with the circle token, the trail flag is set after FinalizeSetup.
            bullet.use_particle_trail = true;
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires one Spell_Bone_Sword_Bullet along the owner's rotation. The sword texture is loaded
    /// into texture1 through the content manager rather than registered like the sounds.
    /// </summary>
    class Spell_Bone_Sword : Spell
    {
        public Spell_Bone_Sword(Updatable owner, bool setup, int unique_id_override = -1)
            : base(393, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_sword_shoot");
            s_fire_volume = 0.30f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_sword_hit");
            s_explode_volume = 0.30f;

            //sprites
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/bone_sword");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Bone_Sword_Bullet bullet = new Spell_Bone_Sword_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Scatters 15 Spell_Bonetrops_Bullet objects around the room over time, after one readiness
    /// check.
    /// </summary>
    class Spell_Bonetrops : Spell
    {
        /// <summary>
        /// Built in Setup from the bonetrops texture.
        /// </summary>
        public FarseerPhysics.SamplesFramework.Sprite sprite;

        public Spell_Bonetrops(Updatable owner, bool setup, int unique_id_override = -1)
            : base(396, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_fire_volume = 0.60f;
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_explode_volume = 0.10f;

            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_hit");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/caltrops_shoot");
            sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/bonetrops"));
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            //just spawn 15 bones
            Script bone_spawner = new Script();
            // This schedules 15 calls of SpawnBonetrop at 0.0, 0.1, 0.2 and so on up to 1.4
            // seconds on one Script. Shoot returns the cooldown at once, without waiting for them.
            for (int i = 0; i < 15; ++i)
            {
                bone_spawner.AddFunction(SpawnBonetrop, i * 0.1f);
            }
            screen_source.objects.Add(bone_spawner);
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Each scheduled call runs only if the local player has a body and the owner still exists
        /// and is not flagged remove_me. Otherwise that bone is skipped, so a removed caster ends
        /// the remaining volley.
        /// </summary>
        void SpawnBonetrop(RunersTime time, object data)
        {
            if (RoomController.MyPlayer().body != null && owner != null && owner.remove_me == false)
            {
                // The position is a random room point from RandomPointInRoomAwayFrom, given the
                // player's position with 0 and 3 as its other arguments. Each bone is placed
                // independently.
                Spell_Bonetrops_Bullet trop = new Spell_Bonetrops_Bullet(this, screen_source.current_room.RandomPointInRoomAwayFrom(0, RoomController.MyPlayer().body.Position, 3), -1, null);
                trop.FinalizeSetup();
                bullets.Add(trop);
            }
        }
    }

    /// <summary>
    /// Registers an explosion sound, smoke and fire particles and a blurred beam texture. It then
    /// fires one Spell_FlamingBoneToss_Bullet along the owner's rotation.
    /// </summary>
    class Spell_FlamingBoneToss : Spell
    {
        public Spell_FlamingBoneToss(Updatable owner, bool setup, int unique_id_override = -1)
            : base(489, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_explode_volume = 0.6f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/generic/small_smoke");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemy_xml/flaming_bone_toss");
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("particles/graphics/BeamBlurred");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_FlamingBoneToss_Bullet bullet = new Spell_FlamingBoneToss_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires one Spell_Hatchet_Bullet along the owner's rotation, with ranger sounds and particles
    /// and the hatchet texture.
    /// </summary>
    class Spell_Hatchet : Spell
    {
        public Spell_Hatchet(Updatable owner, bool setup, int unique_id_override = -1)
            : base(399, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_shoot");
            s_fire_volume = 0.045f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_explode");
            s_explode_volume = 0.06f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/class/ranger_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/ranger_explode");

            //sprites
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hatchet");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Hatchet_Bullet bullet = new Spell_Hatchet_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Throws five hatchets over time from a Script, all using the same ranger assets as
    /// Spell_Hatchet.
    /// </summary>
    class Spell_Hatchet_Volley : Spell
    {
        public Spell_Hatchet_Volley(Updatable owner, bool setup, int unique_id_override = -1)
            : base(400, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_shoot");
            s_fire_volume = 0.045f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_explode");
            s_explode_volume = 0.06f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/class/ranger_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/ranger_explode");

            //sprites
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/hatchet");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Script hatchet_thrower = new Script();
            for (int i = 0; i < 5; ++i) //5 hatchets
            {
                // Throws land at 0, 0.3, 0.6, 0.9 and 1.2 seconds after the cast.
                hatchet_thrower.AddFunction(ThrowHatchet, i * 0.30f); //throw 1 hatchet every 0.3 seconds
            }
            screen_source.objects.Add(hatchet_thrower);
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// The aim is read from owner.body.Rotation at each throw, plus a random offset between
        /// -0.4 and 0.4 radians (about 23 degrees), so the volley follows the owner as it turns. A
        /// missing owner or body skips that hatchet.
        /// </summary>
        void ThrowHatchet(RunersTime time, object data)
        {
            if (owner != null && owner.body != null)
            {
                Spell_Hatchet_Bullet bullet = new Spell_Hatchet_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-0.4f, 0.4f), -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
        }
    }

    /// <summary>
    /// Fires one Spell_Arrow_Bullet along the owner's rotation, with the arrow texture.
    /// </summary>
    class Spell_Arrow : Spell
    {
        public Spell_Arrow(Updatable owner, bool setup, int unique_id_override = -1)
            : base(398, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_shoot");
            s_fire_volume = 0.045f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_explode");
            s_explode_volume = 0.06f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/class/ranger_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/ranger_explode");

            //sprites
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/arrow");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Arrow_Bullet bullet = new Spell_Arrow_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires one Spell_Throwing_Star_Bullet along the owner's rotation. Only an explosion sound is
    /// registered, so no fire sound is set here.
    /// </summary>
    class Spell_Throwing_Star : Spell
    {
        public Spell_Throwing_Star(Updatable owner, bool setup, int unique_id_override = -1)
            : base(445, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_explode");
            s_explode_volume = 0.06f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/class/ranger_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/ranger_explode");

            //sprites
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/throwing_star");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Throwing_Star_Bullet bullet = new Spell_Throwing_Star_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Spawns one Spell_Rumble_Bullet at the owner's position rather than sending it along an
    /// angle.
    /// </summary>
    class Spell_Rumble : Spell
    {
        public Spell_Rumble(Updatable owner, bool setup, int unique_id_override = -1)
            : base(413, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/rumble_shoot");
            s_fire_volume = 0.1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/rumble_shoot");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Rumble_Bullet bullet = new Spell_Rumble_Bullet(this, owner.body.Position, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Fires one Spell_Lava_Goo_Bullet along the owner's rotation, with orb and flame trails and an
    /// explosion particle.
    /// </summary>
    class Spell_Lava_Goo : Spell
    {
        public Spell_Lava_Goo(Updatable owner, bool setup, int unique_id_override = -1)
            : base(404, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/lava_goo_orb_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/buster_bang_explode");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/lava_goo_flame_trail");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            Spell_Lava_Goo_Bullet bullet = new Spell_Lava_Goo_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
    
    class Spell_Magma_Bomb : Spell
    {
        public Spell_Magma_Bomb(Updatable owner, bool setup, int unique_id_override = -1)
            : base(405, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/volcano_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_explode");
            s_explode_volume = 0.1f;

            //particles
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/magma_bomb_fire");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magma_bomb_explode");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            //gonna cast under the player
            Vector2 target_pos = GetInstantCastPosition(GetCurrentRange());
            Spell_Magma_Bomb_Bullet bullet = new Spell_Magma_Bomb_Bullet(this, target_pos, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }

    class Spell_Molten_Spike : Spell
    {
        public Spell_Molten_Spike(Updatable owner, bool setup, int unique_id_override = -1)
            : base(406, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //audio
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_explode");
            s_explode_volume = 0.1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/molten_spike_trail");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/molten_lake_shoot", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false) return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            // All eight spikes share this cast data, so the star is one cast.
            SpellCastData cast_data = CreateSpellCastData();

            //8 way star
            for (int i = 0; i < 8; ++i)
            {
                // The bullet is built with angle 0, and its direction and rotation are overwritten
                // below before FinalizeSetup.
                Spell_Molten_Spike_Bullet bullet = new Spell_Molten_Spike_Bullet(this, 0, -1, cast_data);
                // The base directions are unit vectors every 45 degrees: i=0 gives (1,0), i=2
                // gives (0,1) and i=4 gives (-1,0).
                Vector2 direction = new Vector2((float)Math.Cos(MathHelper.ToRadians(i*45)), (float)Math.Sin(MathHelper.ToRadians(i*45)));
                // ApplyAccuracy adjusts each base direction using the owner's current accuracy, so
                // the arms may not be exactly 45 degrees apart.
                bullet.direction = owner.ApplyAccuracy(direction, owner.GetCurrentAccuracy());

                // The rotation is recomputed from the adjusted direction, so the body's angle
                // matches the way the spike actually travels.
                bullet.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);

                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            return GetCurrentGlobalCooldown();
        }
    }
}
