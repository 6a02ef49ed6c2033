/*
 * Builds a heavy, force-immune destructible that releases a limited number of imps around itself
 * over time and is also listed for ground drawing. LoadContent sets the imp type, spawn count,
 * spawn pacing, experience and base health from Globals.current_level, and it seeds the first
 * spawn time. Update checks each frame whether the current interval has run out and then calls
 * MakeSpawn. MakeSpawn places one imp just off the portal, strips that imp's drops and counts down
 * the remaining spawns. Once the count reaches zero, the portal stays as a plain destructible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Runers.Framework;
using Krypton;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Krypton.Lights;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Hell_Portal : Enemy
    {
        /// <summary>
        /// Decremented by MakeSpawn; Update stops spawning once it reaches 0.
        /// </summary>
        int num_spawns_remaining;
        MasterEnemyList enemy_to_spawn;

        int s_trigger = -1;

        int particle_trigger = -1;

        /// <summary>
        /// Start of the current interval; LoadContent sets it into the future so the first wait is
        /// longer.
        /// </summary>
        TimeSpan last_spawn_time = TimeSpan.Zero;
        /// <summary>
        /// Fixed part of every interval after the first, set per level band in LoadContent.
        /// </summary>
        float next_base_spawn_time = 4;
        /// <summary>
        /// Length of the current interval in seconds. The first one uses this initial 4, and later
        /// ones are the base plus a random extra.
        /// </summary>
        float next_spawn_time = 4;

        public Enemy_Hell_Portal(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryHellPortalName;
            unique_object_id = 116;

            base_hp = 55;
            // A very high density makes the body hard to shove through physics contacts.
            base_density = 100000;

            body_size = 0.8f;

            xp = 10;

            entity_type = EntityType.Destructible;

            immune_to_forces = true;

            debuff_immune = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // An empty spell list; the portal casts nothing.
            spells = new List<Spell>();

            particle_trigger = screen_source.RegisterPEMParticle("particles/enemies/hell_portal/imp_spawn");

            s_trigger = screen_source.RegisterSEMSoundEffect("sfx/enemy/nether_gateway/voidling_spawn");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die_volume = 0.17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = 0.09f;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hell_portal/hell_portal", new Vector2(20, 36), new Rectangle[]{new Rectangle(0,0,48,64) });
            utm.SetStandardAnimation(texture_down);

            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Occluded, true, true);

            screen_source.ground_draw.Add(this);

            // This random count survives only for levels outside 1 to 11, because each level band
            // below overwrites it. For those levels enemy_to_spawn also keeps its enum default,
            // and the base interval stays 4.
            num_spawns_remaining = Globals.RandomIntBetween(4, 7);
            // Shifting the start forward by a random offset delays the first spawn. With an offset
            // of 2.5 seconds and the initial 4-second interval, the first imp appears about 6.5
            // seconds after load, and portals loaded together do not spawn in step.
            last_spawn_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(6));

            // Later bands wait longer between spawns and give more experience and health: base
            // intervals of 4, 6 and 8 seconds with 10, 16 and 26 xp.
            if (Globals.current_level >= 1 && Globals.current_level <= 3)
            {
                enemy_to_spawn = MasterEnemyList.Imp;
                next_base_spawn_time = 4;
                num_spawns_remaining = 4;
                xp = 10;
                // SetBaseHP replaces the 55 set in the constructor, here and in each band below.
                SetBaseHP(40);
            }

            if (Globals.current_level >= 4 && Globals.current_level <= 6)
            {
                enemy_to_spawn = MasterEnemyList.AquaImp;
                next_base_spawn_time = 6;
                num_spawns_remaining = 4;
                xp = 16;
                SetBaseHP(50);
            }

            if (Globals.current_level >= 7 && Globals.current_level <= 11)
            {
                enemy_to_spawn = MasterEnemyList.ArcaneImp;
                next_base_spawn_time = 8;
                num_spawns_remaining = 3;
                xp = 26;
                SetBaseHP(60);
            }
        }

        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));// 2% to drop a random powered beneficial
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));// 3% to drop a random beneficial
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack); // 7% to drop a healthpack
            
            if (is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( 0 )); // 10% to drop a random beneficial
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2)); // 5% to drop a random prismatic
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack); // 5% to drop a healthpack
            }
        }

        public override void Update(RunersTime time)
        {
            // The spawn check runs after the base update and reads remove_me and body as they
            // stand after it.
            base.Update(time);

            // spawning logic
            if(num_spawns_remaining > 0 && !remove_me && body != null && uber_Misc.has_time_expired(next_spawn_time, last_spawn_time, time))
            {
                // The next interval is the level's base plus a random extra from RandomFloat(3);
                // at levels 4 to 6 that is 6 seconds plus up to 3 more.
                next_spawn_time = next_base_spawn_time + Globals.RandomFloat(3);
                // The interval is measured from this frame, not from when it became due, so a late
                // frame pushes later spawns back rather than bunching them.
                last_spawn_time = time.gameTime;
                MakeSpawn();
            }
        }

        void MakeSpawn()
        {
            Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemy_to_spawn, screen_source, -1);
           
            // The imp is placed one unit along +y from the portal.
            e.ReadyGo(BodyOrLastPosition + new Vector2(0, 1));

            e.RemoveDrops(); // imps don't drop anything when spawned from portal

            // The count drops only after the imp has been placed.
            num_spawns_remaining -= 1;

            // The particle plays at the imp's position, while the sound plays at the portal's.
            screen_source.TriggerPEMParticle(particle_trigger, e.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(BodyOrLastPosition, s_trigger, 0.1f);
        }
    }
}
