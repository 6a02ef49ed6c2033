/*
 * Defines an elemental enemy that moves in random directions shooting chain lightning at the
 * closest Destructible, switches to a faster zigzagging attack with double lightning and sparks
 * when hurt, and trails spark particles. LoadContent registers effects, four directional
 * animations, the body and the light. LoadBehaviors links the two behaviors through hurt and
 * timeout transitions. Every contact is handed to the base CollisionEventWallsOnly routine, and
 * Update emits a spark burst at most once per 0.1 seconds of game time.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton;
using Krypton.Lights;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Spark_Elemental : Enemy
    {
        //behaviors:

        private int behavior_Wander;
        /// <summary>
        /// Like behavior_Wander above, an index returned by bm.AddBehavior that is only valid after
        /// LoadBehaviors.
        /// </summary>
        private int behavior_Aggressive;

        //spells:

        private int spell_0_Spell_Chain_Lightning;
        /// <summary>
        /// Like the chain lightning index above, these come from bm.AddSpell; double lightning and
        /// spark are listed only under Aggressive.
        /// </summary>
        private int spell_1_Spell_Double_Lightning;
        private int spell_2_Spell_Spark;

        /// <summary>
        /// Game time of the last spark burst, which Update compares against to pace the trail.
        /// </summary>
        private TimeSpan last_spark_time = TimeSpan.Zero;

        /// <summary>
        /// Handle from RegisterPEMParticle, -1 until LoadContent runs.
        /// </summary>
        private int particle_spark = -1;

        /// <summary>
        /// Sets stats only; base_density is 60 against the bandit's 1, with a smaller body_size of
        /// 0.3.
        /// </summary>
        public Enemy_Spark_Elemental(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibrarySparkElementalName;
            this.unique_object_id = 74;
            this.base_move_speed = 19;
            this.base_hp = 28;
            this.base_density = 60;
            this.body_size = 0.3f;
            this.xp = 7;
            this.entity_type = Utilities.Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/enemies/spark_elemental/spark_elemental_die");
            particle_spark = screen_source.RegisterPEMParticle("particles/enemies/spark_elemental/spark_elemental");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // Uses a shorter RegisterAnimation overload; each direction takes three frames whose
            // Points share one row value, played at 0.07 with the Reverse loop behavior.
            this.texture_left = utm.RegisterAnimation(
                    screen_source.ScreenManager, "enemies/light_elemental/spark_elemental_temp",
                    16, 32, 5, 4, new Point[] {
                                                     new Point(0, 1),
                                                     new Point(1, 1),
                                                     new Point(2, 1)
                                                 });
            this.utm.SetSpeed(this.texture_left, 0.07f);
            this.utm.animations[this.texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            this.texture_up = utm.RegisterAnimation(
                    screen_source.ScreenManager, "enemies/light_elemental/spark_elemental_temp",
                    16, 32, 5, 4, new Point[] {
                                                     new Point(0, 3),
                                                     new Point(1, 3),
                                                     new Point(2, 3)
                                                 });
            this.utm.SetSpeed(this.texture_up, 0.07f);
            this.utm.animations[this.texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            this.texture_down = utm.RegisterAnimation(
                      screen_source.ScreenManager, "enemies/light_elemental/spark_elemental_temp",
                      16, 32, 5, 4, new Point[] {
                                                     new Point(0, 0),
                                                     new Point(1, 0),
                                                     new Point(2, 0)
                                                 });
            this.utm.SetSpeed(this.texture_down, 0.07f);
            this.utm.animations[this.texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            this.texture_right = utm.RegisterAnimation(
                     screen_source.ScreenManager, "enemies/light_elemental/spark_elemental_temp",
                     16, 32, 5, 4, new Point[] {
                                                     new Point(0, 2),
                                                     new Point(1, 2),
                                                     new Point(2, 2)
                                                 });
            this.utm.SetSpeed(this.texture_right, 0.07f);
            this.utm.animations[this.texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;


            // Down is the default animation; unlike the bandit, no hurt or cast animations or
            // their texture delegates are set, only sound and four-direction facing.
            this.utm.SetStandardAnimation(this.texture_down);
            this.on_hit_sound_function = new Enemy.OnHitSoundFunction(OnHitSoundFunction3);
            this.update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            this.die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction3);
            // Body and light are created only after the stats and animations are in place.
            this.CreateStandardBody();
            this.LoadLight(screen_source, screen_source.mLightTexture, 250, Color.White, 1, 1f,
                ShadowType.Illuminated, true, true);

        }

        public override void LoadBehaviors()
        {
            this.bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            behavior_Aggressive = bm.AddBehavior();

            spell_0_Spell_Chain_Lightning = this.bm.AddSpell(new Spell_ChainLightning(this, false, -1));
            spell_1_Spell_Double_Lightning = this.bm.AddSpell(new Spell_Double_Lightning(this, false, -1));
            spell_2_Spell_Spark = this.bm.AddSpell(new Spell_Spark(this, false, -1));

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_0_Spell_Chain_Lightning);
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            // Wander picks the closest hostile Destructible to look at but moves in random
            // directions rather than toward it, with move_move 1 and move_wait 0.5.
            bm.behaviors[behavior_Wander].new_target_is_class_type = typeof(Destructible);
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].move_move = 1;
            bm.behaviors[behavior_Wander].move_wait = 0.5f;
            // Taking damage while wandering switches to Aggressive.
            bm.behaviors[behavior_Wander].ends_on_getting_hurt_next_behavior = behavior_Aggressive;


            bm.behaviors[behavior_Aggressive].title = "Aggressive";
            bm.behaviors[behavior_Aggressive].can_shoot_spells.Add(spell_1_Spell_Double_Lightning);
            bm.behaviors[behavior_Aggressive].can_shoot_spells.Add(spell_2_Spell_Spark);
            bm.behaviors[behavior_Aggressive].new_target_closest_hostile = true;
            bm.behaviors[behavior_Aggressive].look_at_target = false;
            bm.behaviors[behavior_Aggressive].zigs = true;
            // The zig preference in -0.5 to 0.5 and the zig angle between 24 and 30 degrees are
            // rolled when LoadBehaviors runs, not each time Aggressive starts.
            bm.behaviors[behavior_Aggressive].zig_preference = Globals.RandomFloatBetween(-0.5f, 0.5f);
            bm.behaviors[behavior_Aggressive].direction_check_cooldown = 0.2f;
            bm.behaviors[behavior_Aggressive].zig_degrees = Globals.RandomIntBetween(24, 30);
            // After ends_at_time 2, Aggressive hands back to Wander.
            bm.behaviors[behavior_Aggressive].ends_at_time = 2f;
            bm.behaviors[behavior_Aggressive].next_behavior = behavior_Wander;
            // Arriving adds 15 and departing takes it away, so speed goes from 19 to 34 and back
            // to 19; changing one without the other lets speed drift every cycle.
            bm.behaviors[behavior_Aggressive].arriving_callback = delegate(Behavior b)
            {
                this.base_move_speed += 15;
            };
            bm.behaviors[behavior_Aggressive].departing_callback = delegate(Behavior b)
            {
                this.base_move_speed -= 15;
            };
            // Being hurt while aggressive selects Aggressive again.
            bm.behaviors[behavior_Aggressive].ends_on_getting_hurt_next_behavior = behavior_Aggressive;


            // Chain lightning's base cooldown is scaled by 1.4 for this enemy.
            bm.spells[spell_0_Spell_Chain_Lightning].spell.base_cooldown_modifier = 1.4f;
        }

        /// <summary>
        /// The remove_me guard keeps repeat calls from emitting the death particle again; it plays
        /// for 0.4 through TimedEmitter before base death handling.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (!this.remove_me)
            {
                TimedEmitter.Emit(screen_source, particle_die, 0.4f, MyPositionInPixels);
                base.Die(killer);
            }
        }

        /// <summary>
        /// Overridden empty, so any champion behavior setup in the base Enemy is replaced by
        /// nothing.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            
           
        }

        /// <summary>
        /// Delegates every contact to the base CollisionEventWallsOnly routine and returns its
        /// result.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return base.CollisionEventWallsOnly(a, b, c);
        }

        /// <summary>
        /// Clears first, then adds the same three base entries as the bandit; champions get four
        /// more, with a single combiner entry of 50 and argument 2.
        /// </summary>
        public override void InitDropTable()
        {
            this.ClearDropTable();
            this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(1));
            this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
            this.drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropHealthpack));
            //CHAMPION
            if (this.is_champion)
            {
                this.drop_table.AddEntry(50f, new DropTable.DropFunction(DropTable.DropCombiner), 2);
                this.drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
                this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(2));
                this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropHealthpack));
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Spark bursts run after base.Update, spaced by 0.1 seconds of game time.
            if (UberLibrary.uber_Misc.has_time_expired(0.1f, last_spark_time, time))
            {
                last_spark_time = time.gameTime;
                screen_source.TriggerPEMParticle(particle_spark, this.MyPositionInPixels);
            }
        }
    }
}
