/*
 * Defines a slime enemy that leaves a particle trail while moving and casts a gas spell. The
 * constructor sets fixed stats. LoadContent registers sounds and particles, picks one of two
 * textures at random, builds a four-frame animation, wires the sound and melee-collision callbacks
 * and creates the physics body. LoadBehaviors sets up a zigzagging chase, LoadChampionBehaviors
 * adds an extra spell, Update emits the trail, and InitDropTable fills the loot entries, with more
 * for champions.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;

using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Acrid_Ooze : Enemy
    {

        int texture;

        int particle_trail;

        private TimeSpan last_trail_left = TimeSpan.Zero;


        int behavior_Chase;

        int spell_0_Spell_ConsumingGas;
        int spell_1_Spell_OilSpill;

        public Enemy_Acrid_Ooze(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {

            

            name = "Acrid Ooze";
            unique_object_id = 55;

            base_move_speed = 30.0f;
            base_hp = 24;
            base_density = 2.2f;
            damage = 1.0f;

            body_size = 0.55f;

            xp = 4;

            entity_type = EntityType.Abomination;

            

        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            string texture_name = "enemies/slime/green_1";

            // When RandomInt(2) returns 0 the second sheet replaces the default one; the choice is
            // made once per instance, at load.
            if (Globals.RandomInt(2) == 0)
            {
                texture_name = "enemies/slime/green_2";
            }

            // The four frames are listed in order from cell (0,0) to cell (3,0) of the chosen
            // sheet.
            texture = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    texture_name,
                    32,
                    32,
                    4,
                    1,
                    new Point(0, 0),
                    new Point(1, 0),
                    new Point(2, 0),
                    new Point(3, 0)
                );

            utm.SetSpeed(texture, 0.2f);

            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            utm.SetStandardAnimation(0);

            particle_trail = screen_source.RegisterPEMParticle("particles/enemy_xml/acrid_trail", ParticleDepth.UnderObjects);

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);

            // The body must exist before the collision and separation handlers are attached below,
            // so this call has to stay ahead of them.
            CreateStandardBody();

            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);

            

        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // AddBehavior returns an index, kept here to address this behaviour in bm.behaviors on
            // the lines below.
            behavior_Chase = bm.AddBehavior();

            spell_0_Spell_ConsumingGas = bm.AddSpell(new Spell_ConsumingGas(this, false, -1), 1.0f, 0.0f);

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 15;
            bm.behaviors[behavior_Chase].move_move = 0.8f;
            bm.behaviors[behavior_Chase].move_wait = 0.5f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].direction_check_every_step = true;
        }

        public override void LoadChampionBehaviors()
        {
            // Adds to bm, which LoadBehaviors creates, so this must run after LoadBehaviors;
            // before that bm is null.
            spell_1_Spell_OilSpill = bm.AddSpell(new Spell_OilSpill(this, false, -1), 3.0f, 1.3f, -1.0f, 4.0f);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // A trail particle fires on every update while speed exceeds 1.5, so a fast ooze
                // leaves a dense trail and a slow or stopped one leaves none.
                if (body.LinearVelocity.Length() > 1.5f)
                {
                    screen_source.TriggerPEMParticle(particle_trail, MyPositionInPixels);
                    // Stores when the most recent trail particle was emitted.
                    last_trail_left = time.gameTime;
                }
            }
        }

        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // Champions keep the three base entries and add four more, including a combiner drop
            // with argument 2.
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
