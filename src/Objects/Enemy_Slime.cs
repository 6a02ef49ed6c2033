/*
 * Defines a melee blob enemy that damages by touch and leaves a particle trail while moving fast.
 * LoadContent randomly picks one of two texture sheets for a looping four-frame animation, then
 * creates the body and wires its collision and separation events to the base melee handlers. A
 * single behavior targets the closest hostile, advancing with small zigzags. Update runs the base
 * logic first, then emits trail particles at the current position.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Slime : Enemy
    {
        private int texture;
        private int particle_trail;

        private TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_Slime(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Slime";
            unique_object_id = 17;
            base_move_speed = 40.0f;
            base_hp = 20;
            base_density = 1.66f;
            damage = 1;
            body_size = 0.55f;
            xp = 3.5f;

            entity_type = Utilities.Enums.EntityType.Abomination;

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // Globals.RandomInt(2) returning 0 selects blue_2, any other result keeps blue_1; the
            // choice is made per instance when content loads.
            string slime_texture = "enemies/slime/blue_1";
            if (Globals.RandomInt(2) == 0)
                slime_texture = "enemies/slime/blue_2";
            texture = utm.RegisterAnimation(screen_source.ScreenManager, slime_texture, 32, 32, 4, 1, new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0));
            utm.SetSpeed(texture, 0.2f);
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;
            utm.SetStandardAnimation(0);

            // The trail is registered at UnderObjects depth so its particles draw beneath the
            // slime and other objects.
            particle_trail = screen_source.RegisterPEMParticle("particles/enemy_xml/slime_trail", ScreenSystem.ParticleDepth.UnderObjects);
            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            CreateStandardBody();
            // The handlers are attached after CreateStandardBody because body exists only from
            // that call on; contact then routes into the melee attack and sound delegates set
            // above.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // The one behavior sits at index 0. It re-targets the closest hostile, zigzags by 15
            // degrees and re-checks direction on every step, with move_move 2 and move_wait 1
            // setting its movement rhythm.
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 15;
            bm.behaviors[0].direction_check_cooldown = 0.3f;
            bm.behaviors[0].move_move = 2;
            bm.behaviors[0].move_wait = 1;
            bm.behaviors[0].direction_check_every_step = true;
        }

        public override void Update(RunersTime time)
        {
            // Base update runs first so the trail below uses this frame's velocity and position.
            base.Update(time);

            // The body null check skips trail emission whenever the body is missing.
            if (body != null)
            {
                // Only speeds above 1.5 emit a particle, so a slime at rest or drifting slowly
                // leaves no trail; a fast one emits one particle per update.
                if (body.LinearVelocity.Length() > 1.5f)
                {
                    screen_source.TriggerPEMParticle(particle_trail, MyPositionInPixels);
                    last_trail_left = time.gameTime;
                }
            }
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more, including a combiner entry
            // with a first argument of 50, far above any base entry.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);

                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));

                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
