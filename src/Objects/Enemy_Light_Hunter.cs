/*
 * Defines an enemy that carries a companion aura object and emits an aura particle wherever it
 * moves. LoadContent registers particles, sounds and directional walk, cast and hurt animations
 * from one sprite sheet. It then builds the physics body and light, and creates the aura at the
 * body's position, adding it to the screen's objects. Each Update moves the aura's body onto this
 * enemy's body and triggers the particle, and Die ends the aura before the base death. The aura is
 * only created in LoadContent, so Update and Die depend on that call having run. Its single
 * behavior picks targets among other enemies that are attacking.
 */
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics;
using System.Collections.Generic;
using static UberLibrary.uber_Texture;

namespace Runers.Objects
{
    class Enemy_Light_Hunter : Enemy
    {

        /// <summary>
        /// Index returned by bm.AddBehavior, used to address this behavior's entry in bm.behaviors.
        /// </summary>
        int behavior_Idle;

        /// <summary>
        /// Companion object created in LoadContent, kept on this body's position in Update and
        /// ended in Die; null until LoadContent runs.
        /// </summary>
        private BuffPlacer aura;
        /// <summary>
        /// Stays -1 until LoadContent stores the registered handle that Update passes to
        /// TriggerPEMParticle.
        /// </summary>
        private int aura_particle = -1;

        /// <summary>
        /// Sets stats and identity only; the body, animations, light and aura are all created later
        /// in LoadContent.
        /// </summary>
        public Enemy_Light_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryLightHunterName;
            unique_object_id = 105;
            base_move_speed = 35f;
            base_hp = 38f;
            base_density = 1f;
            body_size = .5f;
            xp = 8;
            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            aura_particle = screen_source.RegisterPEMParticle("particles/enemies/light_hunter/light_hunter_aura");
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Left empty, so this enemy has no spells of its own.
            spells = new List<Spell>();

            s_hit_volume = .085f;
            s_attack_volume = .05f;
            s_die_volume = .085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            // Every animation below shares the sheet path, numeric layout and origin (16, 26) and
            // differs only in its frame points. The second coordinate selects the set: 1 down, 2
            // left, 3 right and 4 up for walking; 5 to 8 for casting; 9 for hurt.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            //spells
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 8), new Point(1, 8), new Point(2, 8));
            // Unlike the walking animations, the cast animations get no SetSpeed call, so they
            // keep whatever speed RegisterAnimation gives them.
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            //hurt
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(2, 9));
            // Each hurt animation is a single frame from the ninth set, held with SetPause(10).
            // The first coordinate picks the direction: 0 down, 1 right, 2 left, 3 up.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_light", 32, 0, 48, 0, 4, 11, new Vector2(16f, 26f),
                               new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);

            // The down walking animation is made the standard one, so it must be registered before
            // this line.
            utm.SetStandardAnimation(texture_down);

            // The shared handlers are assigned only after every texture and sound handle above has
            // been registered.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            die_sound_function = DieSoundFunction3;

            // The body has to exist before the aura is built, because the aura constructor reads
            // body.Position.
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true, true);

            // The aura starts at the current body position and gets FinalizeSetup before it joins
            // screen_source.objects.
            aura = new Runers.Objects.Spells.Enemy_Light_Hunter_Buffplacer(screen_source, body.Position, -1, null);
            aura.FinalizeSetup();
            screen_source.objects.Add(aura);
        }

        public override void Die(Hittable killer = null)
        {
            // Once remove_me is set, a repeated Die call does nothing here, so the aura is not
            // ended twice.
            if (!remove_me)
            {
                // The aura is ended before base.Die runs, while this enemy is still fully set up.
                aura.Die();
                base.Die(killer);
            }
        }

        public override void Update(RunersTime time)
        {
            // The aura follows the body position as it stands after base.Update has run for this
            // frame.
            base.Update(time);
            // If the enemy is removed or has no body, the aura is no longer moved and no particle
            // is emitted.
            if (!remove_me && body != null)
            {
                aura.body.Position = body.Position;
                // The particle fires on every update at the enemy's pixel position, which produces
                // a continuous trail.
                screen_source.TriggerPEMParticle(aura_particle, MyPositionInPixels);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            //Generic Behaviors
            behavior_Idle = bm.AddBehavior();
            bm.behaviors[behavior_Idle].title = "Wander";
            // FindTarget replaces the default target choice for this behavior. A
            // preferred_distance of 0 and a 0.1 direction cooldown follow.
            bm.behaviors[behavior_Idle].new_target_override_function = FindTarget;
            bm.behaviors[behavior_Idle].preferred_distance = 0;
            bm.behaviors[behavior_Idle].direction_check_cooldown = 0.1f;
        }

        private Updatable FindTarget(Behavior b)
        {
            // Returning null means no target when the screen, the room or the body is missing.
            if (screen_source == null || screen_source.current_room == null || body == null)
            {
                return null;
            }
            // Searches within 100 of the body position, restricted to UpdatableType.Enemy and
            // filtered by IsValidTarget.
            return screen_source.current_room.FindNearestUpdatable(body.Position, 100f, this, true, IsValidTarget, UpdatableType.Enemy);
        }

        private bool IsValidTarget(Updatable u)
        {
            // The `as` cast follows a successful `is Enemy` check, so it cannot yield null.
            // Enemies for which IsNotAttacking() is true are rejected.
            return u is Enemy && !(u as Enemy).IsNotAttacking();
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);
            // Champions add four entries on top of the three base ones rather than replacing them.
            // As a result, a champion has two RuneDropperData(0) entries (3 and 10) and two health
            // pack entries (7 and 5).
            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
