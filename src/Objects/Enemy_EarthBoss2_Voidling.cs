/*
 * Runs a three-phase boss whose BehaviorManager holds seven behaviors and eight spells, where the
 * dummy spells carry callbacks that switch behaviors or schedule delayed actions instead of firing
 * anything. In phase 1 a charge records the facing, freezes the boss in a one-unit wait, and
 * Script.CallIn then pushes it along that stored direction. Phase 2 repeats the pattern with a
 * two-unit sand-spray charge-up that ends in the spray. Wall charges aim at the target when they
 * start, gain one move speed per Update, end on collision, and on departure fire the wall spell
 * and restore the saved speed. Phase 3 alternates a stationary Poisongeddon cast with a wall
 * charge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Krypton.Lights;
using FarseerPhysics;

namespace Runers.Objects
{
    class Enemy_EarthBoss2_Voidling : Enemy
    {

        /// <summary>
        /// Speed captured at construction so ChargeDepart can undo the increases that Update adds
        /// during wall charges.
        /// </summary>
        float original_move_speed;

        /// <summary>
        /// Behavior indices returned by bm.AddBehavior in LoadBehaviors; Update and
        /// CollisionEventMelee compare them against bm.current_behavior, so no index is hardcoded.
        /// </summary>
        public int behavior_0_Phase1;
        public int behavior_1_Phase2;
        public int behavior_2_Phase3;
        public int behavior_3_Phase2_SandSprayChargeUp;
        public int behavior_4_Phase2_WallCharge;
        public int behavior_5_Phase1_ChargeWait;
        public int behavior_6_Phase3_WallCharge;

        /// <summary>
        /// Spell indices returned by bm.AddSpell; the dummy entries only trigger their cast
        /// callbacks and give those actions a cooldown.
        /// </summary>
        int spell_0_Dummy_P1Charge;
        int spell_1_Dummy_SummonSpitBall;
        int spell_2_Earth_Devil;
        int spell_3_Dummy_P2WallCharge;
        int spell_4_Dummy_P2SandSprayCharge;
        int spell_5_Sand_Spray;
        int spell_6_Wall_Spell;
        int spell_7_Poisongeddon;

        /// <summary>
        /// Facing captured from body.Rotation when a charge is cast; DoChargeP1 reads it one unit
        /// later, so the push follows the facing at cast time.
        /// </summary>
        Vector2 charge_direction = Vector2.One;
        int charge_animation = -1;

        /// <summary>
        /// Handles from RegisterPEMParticle, -1 until LoadContent runs, so the charge casts and
        /// Update depend on LoadContent having been called first.
        /// </summary>
        int particle_charge = -1;
        int particle_wallcharge = -1;

        public Enemy_EarthBoss2_Voidling(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {

            name = GameText.BeastiaryLibraryEarthBoss2Name;
            unique_object_id = 171;
            base_move_speed = 15;
            base_hp = 900;
            base_density = 1;
            body_size = 1.15f;
            xp = 0;
            entity_type = EntityType.Boss;
            is_boss = true;
            boss_handler_triggerer = true;
            // Must follow the base_move_speed assignment above, or ChargeDepart would restore some
            // other value instead of 15.
            original_move_speed = base_move_speed; shadow_size = ShadowSize.s64;
            shadow_offset_pixels = new Vector2(0, 13);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_charge = screen_source.RegisterPEMParticle("particles/enemies/earthboss2/earthboss2_charge1");
            particle_wallcharge = screen_source.RegisterPEMParticle("particles/enemies/earthboss2/earthboss2_wallcharge", ParticleDepth.UnderObjects);

            s_hit_volume = 0.085f; s_attack_volume = 0.06f; s_die_volume = 0.09f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/voidling/voidling_attack1");

            // The four walk animations share one sheet and differ only in the second Point
            // coordinate (1 left, 3 up, 0 down, 2 right), each using frames 0 to 2 in the first
            // coordinate.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/earth_boss_voidling", 96, 0, 88, 0, 3, 4, new Vector2(48, 44),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.55f);
            // Reverse looping and the movement multiplier are set the same way on all four walk
            // animations.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/earth_boss_voidling", 96, 0, 88, 0, 3, 4, new Vector2(48, 44),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/earth_boss_voidling", 96, 0, 88, 0, 3, 4, new Vector2(48, 44),
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/earth_boss_voidling", 96, 0, 88, 0, 3, 4, new Vector2(48, 44),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Takes frame 0 from each walk row in the order left, up, down, right, loops with
            // Restart rather than Reverse, and gets no movement multiplier.
            charge_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/earth_boss_voidling", 96, 0, 88, 0, 3, 4, new Vector2(48, 44),
                new Point[] {
                    new Point(0, 1), new Point(0, 3), new Point(0, 0), new Point(0, 2)
                });
            utm.SetSpeed(charge_animation, 0.55f);
            utm.animations[charge_animation].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;



            // Down is the starting animation before UpdateDirectionTextureFunction4D takes over.
            utm.SetStandardAnimation(texture_down);


            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body must exist before the collision handler is attached on the next line.
            CreateStandardBody();

            // Routes contacts through the override below, which can cancel them during the phase-2
            // wall charge.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1, ShadowType.Illuminated, true, true);


            // Adds the bite buff to the on-hit effects, with this boss recorded as its source.
            applies_on_hit.Add(new Enemy_EarthBoss2_Bite_Buff(this));
        }

        public override bool CollisionEventMelee(Fixture a, Fixture b, Contact c)
        {
            // Returning false from a Farseer OnCollision handler cancels the contact, so during
            // the phase-2 wall charge the boss passes through Cat9 bodies instead of running the
            // base melee handling; the phase-3 wall charge is not checked here and always goes to
            // the base handler.
            if (bm.current_behavior == behavior_4_Phase2_WallCharge
                && b.Body.CollisionCategories == Category.Cat9)
            {
                return false;
            }
            return base.CollisionEventMelee(a, b, c);
        }

        public override void LoadBehaviors()
        {

            // A fresh manager each call; the indices it returns are stored in the fields and used
            // for every later lookup.
            bm = new BehaviorManager();

            behavior_0_Phase1 = bm.AddBehavior();
            behavior_1_Phase2 = bm.AddBehavior();
            behavior_2_Phase3 = bm.AddBehavior();
            behavior_3_Phase2_SandSprayChargeUp = bm.AddBehavior();
            behavior_4_Phase2_WallCharge = bm.AddBehavior();
            behavior_5_Phase1_ChargeWait = bm.AddBehavior();
            behavior_6_Phase3_WallCharge = bm.AddBehavior();

            // Each Spell_Dummy carries a SpellCastCallback, so casting it runs CastChargeP1,
            // SummonSpit, CastWallChargeP2 or CastSandChargeP2, which do the real work.
            spell_0_Dummy_P1Charge = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(CastChargeP1));
            spell_1_Dummy_SummonSpitBall = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(SummonSpit));
            spell_2_Earth_Devil = bm.AddSpell(new Spell_EarthBoss2_Stone_Devil(this, false, -1), 1, 0, -1, -1, 0, 1);

            spell_3_Dummy_P2WallCharge = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(CastWallChargeP2));
            spell_4_Dummy_P2SandSprayCharge = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(CastSandChargeP2));
            // Sand spray and the wall spell are added to no can_shoot_spells list; they are fired
            // only through ShootSpellOverride from DoSandSprayP2 and ChargeDepart.
            spell_5_Sand_Spray = bm.AddSpell(new Spell_EarthBoss2_Large_SandSpray(this, false, -1), 1, 0, -1, -1, 0, 1);
            spell_6_Wall_Spell = bm.AddSpell(new Spell_EarthBoss2_Wall_Spell(this, false, -1), 1, 0, -1, -1, 0, 1);

            spell_7_Poisongeddon = bm.AddSpell(new Spell_EarthBoss2_Poisongedden(this, false, -1), 1, 0, -1, -1, 0, 1);

            // Set before the per-behavior lists below, which name the spells each behavior may
            // cast.
            bm.spells_defined_per_behavior = true;

            // Phase 1 chases the closest hostile, strafes at preferred distance 8 with 20-degree
            // zigs, and may cast the P1 charge, the spit ball or the earth devil.
            bm.behaviors[behavior_0_Phase1].title = "Phase 1";
            bm.behaviors[behavior_0_Phase1].can_shoot_spells.Add(spell_0_Dummy_P1Charge);
            bm.behaviors[behavior_0_Phase1].can_shoot_spells.Add(spell_1_Dummy_SummonSpitBall);
            bm.behaviors[behavior_0_Phase1].can_shoot_spells.Add(spell_2_Earth_Devil);
            bm.behaviors[behavior_0_Phase1].look_at_target = true;
            bm.behaviors[behavior_0_Phase1].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Phase1].moves_regarding_target = true;
            bm.behaviors[behavior_0_Phase1].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Phase1].preferred_distance = 8;
            bm.behaviors[behavior_0_Phase1].zigs = true;
            bm.behaviors[behavior_0_Phase1].zig_degrees = 20;

            // One-unit frozen wait entered from CastChargeP1: no shooting, moving or turning, so
            // the push from DoChargeP1 lands while the boss still faces charge_direction;
            // afterwards it returns to phase 1.
            bm.behaviors[behavior_5_Phase1_ChargeWait].title = "Charge Wait P1";
            bm.behaviors[behavior_5_Phase1_ChargeWait].can_shoot = false;
            bm.behaviors[behavior_5_Phase1_ChargeWait].can_move = false;
            bm.behaviors[behavior_5_Phase1_ChargeWait].look_speed = 0;
            bm.behaviors[behavior_5_Phase1_ChargeWait].ends_at_time = 1.0f;
            bm.behaviors[behavior_5_Phase1_ChargeWait].next_behavior = behavior_0_Phase1;

            // Phase 2 keeps phase 1's movement but swaps the P1 charge for the sand-spray
            // charge-up and the wall charge.
            bm.behaviors[behavior_1_Phase2].title = "Phase 2";
            bm.behaviors[behavior_1_Phase2].can_shoot_spells.Add(spell_4_Dummy_P2SandSprayCharge);
            bm.behaviors[behavior_1_Phase2].can_shoot_spells.Add(spell_3_Dummy_P2WallCharge);
            bm.behaviors[behavior_1_Phase2].can_shoot_spells.Add(spell_1_Dummy_SummonSpitBall);
            bm.behaviors[behavior_1_Phase2].can_shoot_spells.Add(spell_2_Earth_Devil);
            bm.behaviors[behavior_1_Phase2].look_at_target = true;
            bm.behaviors[behavior_1_Phase2].new_target_closest_hostile = true;
            bm.behaviors[behavior_1_Phase2].moves_regarding_target = true;
            bm.behaviors[behavior_1_Phase2].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_1_Phase2].preferred_distance = 8;
            bm.behaviors[behavior_1_Phase2].zigs = true;
            bm.behaviors[behavior_1_Phase2].zig_degrees = 20;

            // The two-unit length matches the Script.CallIn delay in CastSandChargeP2, so the
            // spray fires at about the moment this wait ends and the boss returns to phase 2.
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].title = "Sand Spray Wait P2";
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].can_shoot = false;
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].can_move = false;
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].look_speed = 0;
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].ends_at_time = 2.0f;
            bm.behaviors[behavior_3_Phase2_SandSprayChargeUp].next_behavior = behavior_1_Phase2;

            // Unlike the waits this behavior can move; with look_speed 0 it holds the heading
            // ChargeArrive set, and it ends on touching a Cat1 or Cat7 body rather than after a
            // fixed time.
            bm.behaviors[behavior_4_Phase2_WallCharge].title = "Phase 2 Wall Charge";
            bm.behaviors[behavior_4_Phase2_WallCharge].can_shoot = false;
            bm.behaviors[behavior_4_Phase2_WallCharge].look_speed = 0;
            bm.behaviors[behavior_4_Phase2_WallCharge].arriving_callback = new BehaviorCallback(ChargeArrive);
            bm.behaviors[behavior_4_Phase2_WallCharge].departing_callback = new BehaviorCallback(ChargeDepart);
            bm.behaviors[behavior_4_Phase2_WallCharge].ends_at_collision = true;
            bm.behaviors[behavior_4_Phase2_WallCharge].collision_end_categories.Add(Category.Cat1);
            bm.behaviors[behavior_4_Phase2_WallCharge].collision_end_categories.Add(Category.Cat7);
            bm.behaviors[behavior_4_Phase2_WallCharge].next_behavior = behavior_1_Phase2;

            // Phase 3 stands still, turns at look_speed 5, may cast Poisongeddon, and after 1.5
            // units hands over to its wall charge.
            bm.behaviors[behavior_2_Phase3].title = "Phase 3";
            bm.behaviors[behavior_2_Phase3].can_shoot_spells.Add(spell_7_Poisongeddon);
            bm.behaviors[behavior_2_Phase3].can_move = false;
            bm.behaviors[behavior_2_Phase3].look_speed = 5;
            bm.behaviors[behavior_2_Phase3].ends_at_time = 1.5f;
            bm.behaviors[behavior_2_Phase3].next_behavior = behavior_6_Phase3_WallCharge;

            // Same setup as the phase-2 wall charge except that it returns to phase 3, so phase 3
            // keeps cycling between casting and charging.
            bm.behaviors[behavior_6_Phase3_WallCharge].title = "Phase 3 Wall Charge";
            bm.behaviors[behavior_6_Phase3_WallCharge].can_shoot = false;
            bm.behaviors[behavior_6_Phase3_WallCharge].look_speed = 0;
            bm.behaviors[behavior_6_Phase3_WallCharge].arriving_callback = new BehaviorCallback(ChargeArrive);
            bm.behaviors[behavior_6_Phase3_WallCharge].departing_callback = new BehaviorCallback(ChargeDepart);
            bm.behaviors[behavior_6_Phase3_WallCharge].ends_at_collision = true;
            bm.behaviors[behavior_6_Phase3_WallCharge].collision_end_categories.Add(Category.Cat1);
            bm.behaviors[behavior_6_Phase3_WallCharge].collision_end_categories.Add(Category.Cat7);
            bm.behaviors[behavior_6_Phase3_WallCharge].next_behavior = behavior_2_Phase3;

            ((Spell_Dummy)bm.spells[spell_0_Dummy_P1Charge].spell).SetCooldown(5);
            ((Spell_Dummy)bm.spells[spell_1_Dummy_SummonSpitBall].spell).SetCooldown(2);
            ((Spell_Dummy)bm.spells[spell_4_Dummy_P2SandSprayCharge].spell).SetCooldown(5);
            ((Spell_Dummy)bm.spells[spell_3_Dummy_P2WallCharge].spell).SetCooldown(6);

        }

        /// <summary>
        /// Runs as a wall charge starts and aims it once, along the angle from the boss to its
        /// target's body; with no target or no body the direction is left as it was.
        /// </summary>
        private void ChargeArrive(Behavior b)
        {
            if (b.target != null && b.target.body != null)
                b.new_direction_is_specific_direction = uber_Misc.GetRadiansBetweenPoints(this.body.Position, b.target.body.Position);
        }

        /// <summary>
        /// Runs as a wall charge ends: fires the wall spell from the ending behavior, restores the
        /// speed that Update raised, shakes the camera, and calls SetCooldownIfLess(1) on the
        /// sand-spray charge-up.
        /// </summary>
        private void ChargeDepart(Behavior b)
        {
            this.bm.ShootSpellOverride(b, spell_6_Wall_Spell);
            this.base_move_speed = original_move_speed;
            this.screen_source.TriggerCameraShake(6f, 1f, true);
            bm.spells[spell_4_Dummy_P2SandSprayCharge].spell.SetCooldownIfLess(1);
        }

        /// <summary>
        /// Callback of the spit-ball dummy spell: spawns a new spit ball with -1 as its id override
        /// and starts it at the boss's current position.
        /// </summary>
        private void SummonSpit()
        {
            Enemy_EarthBoss2_SpitBall spitball = new Enemy_EarthBoss2_SpitBall(screen_source, -1);
            spitball.ReadyGo(body.Position);
        }

        /// <summary>
        /// The direction is captured before SetBehavior freezes turning, and the push is scheduled
        /// one unit ahead to match the 1.0 length of the wait.
        /// </summary>
        private void CastChargeP1()
        {
            charge_direction = uber_Misc.GetDirectionVectorFromRadians(body.Rotation);
            TimedEmitter.Emit(screen_source, particle_charge, 1, this, 1);
            Script.CallIn(screen_source, 1, DoChargeP1);
            bm.SetBehavior(behavior_5_Phase1_ChargeWait);
        }
        /// <summary>
        /// Fires after the wait as one force of 4000 along the stored direction, while the boss
        /// goes back to phase 1.
        /// </summary>
        private void DoChargeP1(RunersTime time, object data)
        {
            ApplyForce(charge_direction, 4000);
        }

        /// <summary>
        /// Needs no delay, because ChargeArrive sets the heading as the behavior starts.
        /// </summary>
        private void CastWallChargeP2()
        {
            bm.SetBehavior(behavior_4_Phase2_WallCharge);
        }

        /// <summary>
        /// Same pattern as CastChargeP1 with a two-unit delay; charge_direction is recorded here,
        /// but DoSandSprayP2 does not read it.
        /// </summary>
        private void CastSandChargeP2()
        {
            charge_direction = uber_Misc.GetDirectionVectorFromRadians(body.Rotation);
            TimedEmitter.Emit(screen_source, particle_charge, 2, this, 1);
            Script.CallIn(screen_source, 2, DoSandSprayP2);
            bm.SetBehavior(behavior_3_Phase2_SandSprayChargeUp);
        }

        /// <summary>
        /// Shoots through whatever behavior is current when the delay ends, normally the charge-up
        /// wait.
        /// </summary>
        private void DoSandSprayP2(RunersTime time, object data)
        {
            this.bm.ShootSpellOverride(bm.GetCurrentBehavior(), this.spell_5_Sand_Spray);
        }

        public override void Update(RunersTime time)
        {


            base.Update(time);

            // During either wall charge the speed grows by 1 each Update (15 at the start, 75
            // after 60 updates) until ChargeDepart resets it, and the trail particle is emitted at
            // the boss every frame.
            if (bm.current_behavior == behavior_4_Phase2_WallCharge || bm.current_behavior == behavior_6_Phase3_WallCharge)
            {
                base_move_speed += 1;
                screen_source.TriggerPEMParticle(particle_wallcharge, MyPositionInPixels);
            }
        }
    }
}
