/*
 * Builds a stationary goo enemy (move speed 0) that turns toward the closest hostile and fires one
 * GooLaser. FinalizeSetup starts an internal spell cooldown of 3 from the current game time. The
 * spell is registered with CastedSpell as its callback. That callback turns off shooting for the
 * current behavior and schedules Die three seconds later, so the enemy dies on its own after it
 * fires.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_GooBall : Enemy
    {
        public Enemy_GooBall(PhysicsGameScreen source, int unique_id_override) :
            base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibraryGooBallName;
            this.unique_object_id = 145;
            this.base_move_speed = 0;
            this.base_hp = 20;
            this.base_density = 1f;
            this.body_size = 0.5f;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            //sound settings
            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die1");
            this.s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die2");
            this.s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die3");

            this.s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit1");
            this.s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit2");
            this.s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit3");

            //texture init
            utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/goo_laser");
            // The single animation is reached through index 0 rather than through the value
            // RegisterAnimation returns. use_body_rotation makes the sprite follow the body, which
            // the behavior turns toward the target at look_speed 0.7.
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;
            utm.animations[0].use_body_rotation = true;
            utm.SetStandardAnimation(0);

            //custom FunctionDelegates
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
        }
        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
            // Runs after base.FinalizeSetup, so it acts on the BehaviorManager built in
            // LoadBehaviors, with a cooldown of 3 measured from the current game time.
            bm.SetInternalSpellCD(3, screen_source.time.gameTime);
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // CastedSpell is passed as the spell's callback, which ties the laser to the
            // self-destruct sequence.
            spell_0_Spell_ChaoticOne_ChaosBolt = bm.AddSpell(new Spell_GooLaser(this), 1, 0, -1, -1, 0, 1, CastedSpell);
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            // With moves_regarding_target and strafe_if_in_preffered_distance set, positioning is
            // driven by the target and the preferred distance of 10, even though the enemy's own
            // move speed is 0.
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 10;
            bm.behaviors[behavior_Wander].look_speed = 0.7f;
        }
        private void CastedSpell()
        {
            // Turns off shooting first, so the behavior cannot cast again during the three seconds
            // before death.
            bm.GetCurrentBehavior().can_shoot = false;
            // Script.CallIn runs the lambda after 3 on the screen's timer; the time and data
            // arguments and the null payload go unused.
            Script.CallIn(screen_source, 3, (time, data) =>
            {
                Die();
            }, null);
        }
        int behavior_Wander;

        int spell_0_Spell_ChaoticOne_ChaosBolt;
        int spell_1_Spell_ChaoticOne_Shifting_Sands;
    }
}
