/*
 * Defines a stationary boss pillar whose spells depend on the phase number passed to its
 * constructor. The constructor stores the phase and builds the behavior manager from it right
 * away. LoadContent then registers sounds and animations, creates the physics body and attaches
 * the collision handler. In phases 2 and 3, an on-hurt callback watches health thresholds and
 * forces an extra spell that the behavior never fires on its own. SeparationEvent removes bullets
 * from the recently-hit list once they stop touching the pillar, so the same bullet can hit again.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;


namespace Runers.Objects
{
    class Enemy_Ancient_Laboratory_Pillar : Enemy
    {
        #region(macros)
        /// <summary>
        /// Animation ids returned by utm.RegisterAnimation in LoadContent; they stay -1 until then.
        /// </summary>
        public int texture_active = -1;
        public int texture_activating = -1;
        #endregion

        #region(behaviors)
        /// <summary>
        /// Each phase adds exactly one behavior, stored here. Only the spell index fields that the
        /// current phase registers are assigned; the rest stay 0.
        /// </summary>
        private int behavior_Pillarthings;
        //spell indicies
        private int spell_0_Spell_Ancient_Laboratory_Violent_Storm;
        private int spell_1_Spell_Ancient_Laboratory_Shock_Devil;
        private int spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs;
        private int spell_3_Spell_Ancient_Laboratory_Crystal_Shards;
        #endregion

        #region(members)
        /// <summary>
        /// Created in LoadContent from master spell 347; the 'as' cast leaves it null if that
        /// instance is not this type.
        /// </summary>
        public Spell_Ancient_Laboratory_Paralyze spell_paralyze;
        private int pillarPhase;
        private Vector2 direction = Vector2.One;
        #endregion

        public Enemy_Ancient_Laboratory_Pillar(PhysicsGameScreen source, int unique_id_override, int phase)
            : base(source, unique_id_override)
        {
            this.name = "Ancient Laboratory Pillar";
            this.unique_object_id = 77;

            this.base_move_speed = 20f;
            this.base_hp = 200f;
            // Very high density together with immune_to_forces keeps the pillar in place when
            // bodies collide with it.
            this.base_density = 100000;
            this.immune_to_forces = true;
            this.damage = 1f;
            this.body_size = .8f;
            this.base_crit_damage_input = .5f;
            this.override_on_hit_max_hp = 30f;

            this.is_boss = true;
            this.boss_handler_triggerer = true;

            // This must be set before LoadBehaviors runs, because LoadBehaviors reads it to choose
            // the spell set.
            pillarPhase = phase;
            LoadBehaviors();
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new System.Collections.Generic.List<Spell>();

            //setup sounds
            s_hit_volume = .2f;
            s_attack_volume = .05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/laboratory_pillar_hurt");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_pillar_die");

            //setup textures
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_pillar", 40, 40, 3, 1,
            new Point(0, 0));
            utm.SetSpeed(texture_down, .13f);

            // All four animations read the same sheet with the same 40, 40, 3, 1 arguments and
            // differ only in the frame points they list.
            texture_active = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_pillar", 40, 40, 3, 1,
            new Point(2, 0));
            utm.SetSpeed(texture_active, .13f);

            // The activating animation alternates frames (0,0) and (1,0) at speed .3.
            texture_activating = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_pillar", 40, 40, 3, 1,
            new Point(0, 0), new Point(1, 0));
            utm.SetSpeed(texture_activating, .3f);

            // The hurt animation flashes between the same two frames four times.
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_pillar", 40, 40, 3, 1,
            new Point(0, 0), new Point(1, 0), new Point(0, 0), new Point(1, 0), new Point(0, 0), new Point(1, 0), new Point(0, 0), new Point(1, 0));
            utm.SetSpeed(texture_hurt_down, .1f);

            utm.SetStandardAnimation(texture_down);

            //set function overrides
            this.on_hit_sound_function = LaboratoryOnHitSound;
            this.on_hit_texture_function = OnHitTextureFunction1D;
            this.die_sound_function = DieSoundFunction1;

            // The body has to exist before the next line can subscribe CollisionEvent to it.
            CreateStandardBody();
            this.body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            spell_paralyze = MasterSpellObject.master_spell_list[347].CreateInstance(this, true, -1) as Spell_Ancient_Laboratory_Paralyze;
        }
        protected void LaboratoryOnHitSound(float damage_taken)
        {
            // Damage taken is multiplied by 20 before GetHitVolumeFromDamageTaken maps it, and the
            // result is scaled by s_hit_volume (.2).
            screen_source.PlaySEMSoundEffect(
                body.Position,
                s_hit1,
                s_hit_volume * GetHitVolumeFromDamageTaken(damage_taken * 20),
                Globals.RandomFloatBetween(-.5f, .5f), 1);
        }

        #region(virtual functions)
        public override void LoadBehaviors()
        {
            // Phase 1 fires only Violent Storm and registers no hurt callback.
            if (pillarPhase == 1)
            {
                bm = new BehaviorManager();
                behavior_Pillarthings = bm.AddBehavior();
                spell_0_Spell_Ancient_Laboratory_Violent_Storm = bm.AddSpell(new Spell_Ancient_Laboratory_Violent_Storm(this, false, -1), 1,0,-1,-1,0,1f);
                

                bm.behaviors[behavior_Pillarthings].title = "Pillarthings Phase 1";
                bm.behaviors[behavior_Pillarthings].can_shoot_spells.Add(spell_0_Spell_Ancient_Laboratory_Violent_Storm);
                bm.behaviors[behavior_Pillarthings].zigs = true;
                bm.behaviors[behavior_Pillarthings].can_move = false;
                bm.behaviors[behavior_Pillarthings].zig_degrees = 20;
                bm.behaviors[behavior_Pillarthings].moves_regarding_target = false;
            }
            else if (pillarPhase == 2)
            {
                // Phase 2 registers Knarksons Shock Jabs but lists only Shock Devil as shootable,
                // so Jabs fires only through Reaction.
                bm = new BehaviorManager();
                behavior_Pillarthings = bm.AddBehavior();
                spell_1_Spell_Ancient_Laboratory_Shock_Devil = bm.AddSpell(new Spell_Ancient_Laboratory_Shock_Devil(this, false, -1), 1, 0, -1, -1, 0, 1f);
                spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs = bm.AddSpell(new Spell_Ancient_Laboratory_Knarksons_Shock_Jabs(this, false, -1), 1, 0, -1, -1, 0, 1f);

                bm.behaviors[behavior_Pillarthings].title = "Pillarthings Phase 2";
                bm.behaviors[behavior_Pillarthings].new_target_closest_hostile = true;
                bm.behaviors[behavior_Pillarthings].can_shoot_spells.Add(spell_1_Spell_Ancient_Laboratory_Shock_Devil);
                bm.behaviors[behavior_Pillarthings].zigs = true;
                bm.behaviors[behavior_Pillarthings].can_move = false;
                bm.behaviors[behavior_Pillarthings].zig_degrees = 20;
                bm.behaviors[behavior_Pillarthings].moves_regarding_target = false;
                // The behavior re-picks the closest hostile and rechecks direction on .1
                // cooldowns.
                bm.behaviors[behavior_Pillarthings].target_check_cooldown = .1f;
                bm.behaviors[behavior_Pillarthings].direction_check_cooldown = .1f;
                bm.behaviors[behavior_Pillarthings].on_hurt_callback = Reaction;
            }
            else //3
            {
                // Any phase value other than 1 or 2 lands here. Crystal Shards is registered but
                // left out of can_shoot_spells, so only BreakApart fires it.
                bm = new BehaviorManager();
                behavior_Pillarthings = bm.AddBehavior();
                spell_0_Spell_Ancient_Laboratory_Violent_Storm = bm.AddSpell(new Spell_Ancient_Laboratory_Violent_Storm(this, false, -1),
                1, 0, -1, -1, 0, 1f);
                spell_1_Spell_Ancient_Laboratory_Shock_Devil = bm.AddSpell(new Spell_Ancient_Laboratory_Shock_Devil(this, false, -1),
                1, 0, -1, -1, 0, 1f);
                spell_3_Spell_Ancient_Laboratory_Crystal_Shards = bm.AddSpell(new Spell_Ancient_Laboratory_Crystal_Shards(this, false, -1),
                1, 0, -1, -1, 0, 1f);

                bm.behaviors[behavior_Pillarthings].title = "Pillarthings Phase 3";
                bm.behaviors[behavior_Pillarthings].new_target_closest_hostile = true;
                bm.behaviors[behavior_Pillarthings].can_shoot_spells.Add(spell_1_Spell_Ancient_Laboratory_Shock_Devil);
                bm.behaviors[behavior_Pillarthings].can_shoot_spells.Add(spell_0_Spell_Ancient_Laboratory_Violent_Storm);
                bm.behaviors[behavior_Pillarthings].zigs = true;
                bm.behaviors[behavior_Pillarthings].can_move = false;
                bm.behaviors[behavior_Pillarthings].zig_degrees = 20;
                bm.behaviors[behavior_Pillarthings].target_check_cooldown = .1f;
                bm.behaviors[behavior_Pillarthings].direction_check_cooldown = .1f;
                bm.behaviors[behavior_Pillarthings].moves_regarding_target = false;
                bm.behaviors[behavior_Pillarthings].on_hurt_callback = BreakApart;
            }

        }
        /// <summary>
        /// current_hp + amount is treated as health before the hit, so each check forces Shock Jabs
        /// when one hit carries health from above to below 80, 60, 40 or 20 percent. With base_hp
        /// 200, a drop from 170 to 150 crosses 160 and fires once. A drop from 170 to 110 crosses
        /// both 160 and 120 and fires twice. Landing exactly on a threshold fires nothing, because
        /// both comparisons are strict.
        /// </summary>
        private void Reaction(float amount, RemoveHealthType type)
        {
            if (current_hp + amount > base_hp * .8 && current_hp < base_hp *.8) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs);
            if (current_hp + amount > base_hp * .6 && current_hp < base_hp * .6) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs);
            if (current_hp + amount > base_hp * .4 && current_hp < base_hp * .4) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs);
            if (current_hp + amount > base_hp * .2 && current_hp < base_hp * .2) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_Ancient_Laboratory_Knarksons_Shock_Jabs);
        }

        /// <summary>
        /// This uses the same crossing test at 75, 50 and 25 percent (150, 100 and 50 of 200 hp),
        /// and each crossing forces Crystal Shards.
        /// </summary>
        private void BreakApart(float amount, RemoveHealthType type)
        {
            if (current_hp + amount > base_hp * .75 && current_hp < base_hp * .75) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_3_Spell_Ancient_Laboratory_Crystal_Shards);
            if (current_hp + amount > base_hp * .5 && current_hp < base_hp * .5) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_3_Spell_Ancient_Laboratory_Crystal_Shards);
            if (current_hp + amount > base_hp * .25 && current_hp < base_hp * .25) bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_3_Spell_Ancient_Laboratory_Crystal_Shards);
        }

        public override void SeparationEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b)
        {
            // For bodies in Cat3 or Cat11, the cast expects UserData to be a Bullet. Removing its
            // id lets that bullet hit the pillar again on its next contact.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat3
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // The pillar drops nothing.
            ClearDropTable();
        }
        #endregion
    }
}
