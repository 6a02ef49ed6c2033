/*
 * Builds an elemental enemy that keeps jumping to nearby spots on its own. The constructor sets
 * its stats. LoadContent registers its sprites, sounds, particles, physics body and light.
 * LoadBehaviors gives it one wandering behavior and three spells. Every 0.4 seconds of game time,
 * Update moves the body to a random point within radius 2 of where it stands and fires the
 * teleport particle at both spots. Collisions go to CollisionEventWallsOnly. LoadContent must run
 * before Update, because the teleport particle handle stays -1 until it is registered there.
 */
using System;

using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Spells;
using Runers.Utilities;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Entropy_Elemental : Enemy
    {
        /// <summary>
        /// Handle returned by RegisterPEMParticle in LoadContent; it is -1 until then.
        /// </summary>
        int particle_teleport = -1;

        /// <summary>
        /// Game time of the last teleport. Update compares it with the current time to keep jumps
        /// 0.4 seconds apart. Starting at zero lets the first jump happen as soon as that much game
        /// time has passed.
        /// </summary>
        TimeSpan last_tele_time = TimeSpan.Zero;

        /// <summary>
        /// Only sets fixed base stats and the entity type; content, body and behaviors are set up
        /// later by the overridden methods.
        /// </summary>
        public Enemy_Entropy_Elemental(PhysicsGameScreen source, int unique_id_override):
            base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibraryEntropyElementalName;
            this.unique_object_id = 73;
            this.base_move_speed = 26;
            this.base_hp = 28;
            this.base_density = 60;
            this.body_size = 0.4f;
            this.xp = 9;
            this.entity_type = Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            // Base content is loaded first; the rest of this method then overwrites the die
            // particle and fills in sounds and textures.
            base.LoadContent();
            particle_teleport = screen_source.RegisterPEMParticle("particles/enemies/elemental/entropy_elemental_teleport");
            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/light_elemental_die");

            //sound settings
            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            this.s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            this.s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            this.s_die_volume = 0.55f;
            this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            this.s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            this.s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");

            this.s_hit_volume = 0.8f;

            //texture init,
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/elemental/entropy_elemental",
            16, 32, //texture width and height
            5, 4, //cols and rows
             new Point(0, 1),
             new Point(1, 1),
             new Point(2, 1));
            // The four walking animations are cut from the same sheet of 16x32 frames laid out in
            // 5 columns and 4 rows. Each uses the first three frames of one row (row 1 left, 3 up,
            // 0 down, 2 right), plays at speed 0.07 and runs back and forth with the Reverse loop
            // behavior.
            utm.SetSpeed(texture_left, 0.07f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/elemental/entropy_elemental",
            16, 32, //texture width and height
            5, 4, //cols and rows
             new Point(0, 3),
             new Point(1, 3),
             new Point(2, 3));
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/elemental/entropy_elemental",
            16, 32, //texture width and height
            5, 4, //cols and rows
             new Point(0, 0),
             new Point(1, 0),
             new Point(2, 0));
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
            "enemies/elemental/entropy_elemental",
            16, 32, //texture width and height
            5, 4, //cols and rows
             new Point(0, 2),
             new Point(1, 2),
             new Point(2, 2));
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // The down-facing walk is the resting animation.
            utm.SetStandardAnimation(texture_down);

            //custom FunctionDelegates
            on_hit_sound_function = OnHitSoundFunction3;
            // Uses the base class's three-sound hit and die handlers and its four-direction
            // texture switch, which picks among the four walking animations registered above.
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created only after the textures and delegates are in place; the teleport
            // in Update writes to it.
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1, 1, ShadowType.Illuminated);
        }
        /// <summary>
        /// Builds one wander behavior and three spells, each added with the same argument list.
        /// Only the Current spell's index is kept, so that its cooldown can be scaled to 0.4 below.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            spell_current = bm.AddSpell(new Spell_Current(this, false, -1), 1, 1, -1, -1, 0, 1);
            bm.AddSpell(new Spell_Expulsion(this, false, -1), 1, 1, -1, -1, 0, 1);
            bm.AddSpell(new Spell_EntropicTeleport(this, false, -1), 1, 1, -1, -1, 0, 1);

            // Wander strafes around its target at a preferred distance of 7 and retargets the
            // closest hostile.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].strafes = true;
            bm.behaviors[behavior_Wander].strafe_direction = 0;
            bm.behaviors[behavior_Wander].preferred_distance = 7;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.spells[spell_current].spell.base_cooldown_modifier = 0.4f;
        }

        public override void InitDropTable()
        {
            // Cleared first, so that calling this again replaces the entries instead of adding to
            // them. Champions get four more entries on top of the three shared ones.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// Index returned by AddBehavior; used to reach the behavior in bm.behaviors.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// Index returned by AddSpell for Spell_Current; used to reach it in bm.spells.
        /// </summary>
        int spell_current;

        public override void Update(RunersTime time)
        {
            base.Update(time);

            //An elemental effect, the elemental teleports
            if (!remove_me && body != null &&
                uber_Misc.has_time_expired(0.4f, last_tele_time, time))
            {
                // Only reached while the enemy is not removed and still has a body, since the jump
                // writes body.Position. The time is stamped before the move, so the next jump
                // comes 0.4 seconds after this one.
                last_tele_time = time.gameTime;
                // The particle is fired once at the position before the move and once after it, so
                // it appears at both the departure and arrival spots.
                screen_source.TriggerPEMParticle(particle_teleport, this.MyPositionInPixels);
                // RandomPointInCircle works in body units around the current position. For
                // example, a body at (5, 5) lands somewhere within 2 units of it, inside the
                // square from (3, 3) to (7, 7).
                body.Position = uber_Misc.RandomPointInCircle(body.Position, 2);
                screen_source.TriggerPEMParticle(particle_teleport, this.MyPositionInPixels);
            }
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventWallsOnly(a, b, c);
        }
    }
}
