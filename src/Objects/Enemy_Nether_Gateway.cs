/*
 * Builds a stationary destructible gateway that releases a limited number of voidlings, all of one
 * type chosen at random when it loads. LoadContent picks the type and a random spawn count, and it
 * delays the first spawn by a random offset. Update calls MakeSpawn whenever the current interval
 * expires and draws each next interval from 3 to 6 seconds. MakeSpawn places a drop-less voidling
 * next to the gateway and counts down. Neither the count nor the type depends on the current
 * level.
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
    class Enemy_Nether_Gateway : Enemy
    {
        /// <summary>
        /// Set randomly in LoadContent and decremented by MakeSpawn; spawning stops at 0.
        /// </summary>
        int num_spawns_remaining;
        MasterEnemyList enemy_to_spawn;

        int s_trigger = -1;

        int particle_trigger = -1;

        TimeSpan last_spawn_time = TimeSpan.Zero;
        /// <summary>
        /// Only the first interval uses this initial 4 seconds; Update replaces it with a random
        /// value after each spawn.
        /// </summary>
        float next_spawn_time = 4;

        public Enemy_Nether_Gateway(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryNetherGatewayName;
            unique_object_id = 117;

            base_hp = 50;
            // The very high density, together with immune_to_forces below, keeps the gateway from
            // being shoved around by contacts.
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

            // An empty spell list; the gateway casts nothing.
            spells = new List<Spell>();

            particle_trigger = screen_source.RegisterPEMParticle("particles/enemies/nether_gateway/voidling_spawn");

            s_trigger = screen_source.RegisterSEMSoundEffect("sfx/enemy/nether_gateway/voidling_spawn");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die_volume = 0.17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = 0.09f;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/nether_gateway/nether_gateway", new Vector2(20, 36), new Rectangle[]{new Rectangle(0,0,48,64) });
            utm.SetStandardAnimation(texture_down);

            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Occluded, true, true);

            // Also added to the screen's ground_draw list.
            screen_source.ground_draw.Add(this);

            // Kept as is; nothing later in LoadContent overrides this count.
            num_spawns_remaining = Globals.RandomIntBetween(4, 7);
            // A random forward offset delays the first spawn beyond the 4-second initial interval.
            // For example, an offset of 1 second gives a first voidling about 5 seconds after
            // load.
            last_spawn_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(6));
            // Cases 0 to 3 each set one voidling type, and the gateway spawns only that type for
            // its whole life. Any value outside them would leave the enum default.
            switch (Globals.RandomInt(4))
            {
                case 0:
                    enemy_to_spawn = MasterEnemyList.FlameVoidling;
                    break;
                case 1:
                    enemy_to_spawn = MasterEnemyList.IceVoidling;
                    break;
                case 2:
                    enemy_to_spawn = MasterEnemyList.UnstableVoidling;
                    break;
                case 3:
                    enemy_to_spawn = MasterEnemyList.ShiftingVoidling;
                    break;
            }
        }

        

        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));// 2% to drop a random powered beneficial
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));// 3% to drop a random beneficial
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack); // 7% to drop a healthpack

            if(is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( 0 )); // 10% to drop a random beneficial
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2)); // 5% to drop a random prismatic
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack); // 5% to drop a healthpack
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // spawning logic
            if (num_spawns_remaining > 0 && !remove_me && body != null && uber_Misc.has_time_expired(next_spawn_time, last_spawn_time, time))
            {
                // Each interval is drawn fresh between 3 and 6 seconds instead of a fixed base
                // plus a random extra.
                next_spawn_time = Globals.RandomFloatBetween( 3, 6 );
                // Measured from this frame, so a late frame shifts the following spawns later.
                last_spawn_time = time.gameTime;
                MakeSpawn();
            }
        }

        void MakeSpawn()
        {
            Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemy_to_spawn, screen_source, -1);
           
            // The voidling is placed one unit along +y from the gateway.
            e.ReadyGo(BodyOrLastPosition + new Vector2(0, 1));

            e.RemoveDrops(); // voidlings don't drop anything when spawned from a gateway

            num_spawns_remaining -= 1;

            // The effect plays at the voidling's position and the sound at the gateway's, both
            // using the handles registered in LoadContent.
            screen_source.TriggerPEMParticle(particle_trigger, e.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(BodyOrLastPosition, s_trigger, 0.1f);
        }
    }
}
