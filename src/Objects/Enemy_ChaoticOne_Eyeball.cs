/*
 * Defines a boss enemy, an eyeball with a fixed sprite and physics body, whose AI is rebuilt from
 * its phase value each time LoadBehaviors runs. LoadContent registers the death and hit effects
 * and the animation, creates the body and then builds two spell objects. Those two spells are kept
 * outside the behavior manager, so this class's Update and Draw drive them by hand after the base
 * enemy logic. The behavior manager only ever holds the wander behavior and two bolt-style spells.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_ChaoticOne_Eyeball: Enemy
    {
        /// <summary>
        /// Not assigned anywhere in this class.
        /// </summary>
        public Enemy_ChaoticOne chaotic_one;
        /// <summary>
        /// Selects which branch LoadBehaviors takes; it starts at 1, and a value outside 1 to 3
        /// leaves bm as it was.
        /// </summary>
        public int phase = 1;
        /// <summary>
        /// Created in LoadContent and ticked and drawn by this class rather than by bm, so it stays
        /// null until LoadContent has run.
        /// </summary>
        public Spell_ChaoticOne_ParticleSpray spell_particle;
        public Spell_ChaoticOne_EyeLaser spell_eyelaser;

        /// <summary>
        /// Index returned by bm.AddBehavior, used to reach the wander entry in bm.behaviors.
        /// </summary>
        private int behavior_Wander;
        /// <summary>
        /// Index returned by bm.AddSpell for the current behavior manager; a new one is stored each
        /// time LoadBehaviors rebuilds bm.
        /// </summary>
        private int spell_0_Spell_ChaoticOne_ChaosBolt;
        private int spell_1_Spell_ChaoticOne_Shifting_Sands;

        /// <summary>
        /// Only sets stats and flags; the body, sounds and spells are made later in LoadContent.
        /// </summary>
        public Enemy_ChaoticOne_Eyeball(PhysicsGameScreen source, int unique_id_override) :
            base(source, unique_id_override)
        {
            name = "Eyeball";
            unique_object_id = 103;
            base_move_speed = 20f;
            base_hp = 500f;
            base_density = 1f;
            body_size = 0.5f;
            override_on_hit_max_hp = 30f;

            is_boss = true;
            boss_handler_triggerer = true;

            hp_bar_enabled = false;
        }

        public override void LoadContent()
        {
            // Runs first so that any base setup is already in place before the fields below are
            // overwritten.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");

            utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/entropyboss1/eye" });
            // Index 0 is the single animation registered on the line above.
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;
            utm.animations[0].use_body_rotation = true;
            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;

            // Must come before the next three lines, which tune the body's friction, damping and
            // bounce through the body field.
            CreateStandardBody();
            body.Friction = 0.02f;
            body.LinearDamping = 3f;
            body.Restitution = 0.5f;
            // The two spells pass this enemy as owner and true for setup, and are built only after
            // the body exists.
            spell_eyelaser = new Spell_ChaoticOne_EyeLaser(this, true, -1);
            spell_particle = new Spell_ChaoticOne_ParticleSpray(this, true, -1);
        }

        public override void LoadBehaviors()
        {
            // Each branch discards any earlier manager and builds a fresh one, so calling this
            // again after changing phase swaps the AI completely.
            if (phase == 1)
            {
                bm = new BehaviorManager();
                behavior_Wander = bm.AddBehavior();
                spell_0_Spell_ChaoticOne_ChaosBolt = bm.AddSpell(new Spell_ChaosBolt(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                spell_1_Spell_ChaoticOne_Shifting_Sands = bm.AddSpell(new Spell_Shifting_Sands(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                // Makes the eyeball face and chase the closest hostile, turning at look speed 0.8
                // and strafing once it is at about distance 10.
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].moves_regarding_target = true;
                bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10f;
                bm.behaviors[behavior_Wander].look_speed = 0.8f;
            }
            else if (phase == 2)
            {
                bm = new BehaviorManager();
                behavior_Wander = bm.AddBehavior();
                spell_0_Spell_ChaoticOne_ChaosBolt = bm.AddSpell(new Spell_ChaosBolt(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                spell_1_Spell_ChaoticOne_Shifting_Sands = bm.AddSpell(new Spell_Shifting_Sands(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].moves_regarding_target = true;
                bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10f;
                bm.behaviors[behavior_Wander].look_speed = 0.8f;
            }
            else if (phase == 3)
            {
                bm = new BehaviorManager();
                behavior_Wander = bm.AddBehavior();
                spell_0_Spell_ChaoticOne_ChaosBolt = bm.AddSpell(new Spell_ChaosBolt(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                spell_1_Spell_ChaoticOne_Shifting_Sands = bm.AddSpell(new Spell_Shifting_Sands(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].moves_regarding_target = true;
                bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Wander].preferred_distance = 10f;
                bm.behaviors[behavior_Wander].look_speed = 0.8f;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The null checks cover calls that come before LoadContent has created the two spells.
            if (spell_eyelaser != null)
                spell_eyelaser.Update(time);
            if (spell_particle != null)
                spell_particle.Update(time);
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (spell_eyelaser != null)
                spell_eyelaser.Draw(time);
            if (spell_particle != null)
                spell_particle.Draw(time);
        }

    }
}
