/*
 * A miniboss whose hit points grow with the current level, with one chase behavior that summons
 * saprolings, casts a vine grab and runs a timed bush-circle-then-poison combo. The constructor
 * derives a level from Globals.current_level and scales base_hp from it. LoadContent registers
 * particles, sounds and four-facing walk animations, then builds the body and attaches the melee
 * handler. LoadBehaviors adds six spells but, with spells_defined_per_behavior set, the chase
 * behavior may pick only the two dummy triggers and the vine grab. The dummy spells carry
 * SummonSap and BushCircle as callbacks. BushCircle fires the thorn circle at once and schedules
 * PoisonCast two seconds later, which checks that the branch still exists.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    internal class Enemy_YggdrasilBranch : Enemy
    {
        #region Behaviors and Spells
        //behavior init
        int behavior_Chase;

        //spells init
        int spell_0_Spell_Dummy_Summon; //summon saps
        /// <summary>
        /// Indices returned by bm.AddSpell in LoadBehaviors, used to build the chase behavior's
        /// spell list and to force specific casts.
        /// </summary>
        int spell_1_Spell_Dummy_BushCircle;
        int spell_2_Spell_BushCircle;
        int spell_3_Spell_Poisongedden;
        int spell_4_Spell_VineGrab;
        int spell_5_Spell_FlowerDevil;
        #endregion

        #region Direction
        Vector2 direction = Vector2.One;
        #endregion

        #region Particles
        int particle_sap_summon = -1;
        #endregion

        #region Initialization
        /// <summary>
        /// Difficulty tier computed in the constructor from the global level.
        /// </summary>
        int level;
        public Enemy_YggdrasilBranch(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Clamped to 0..2: current_level 1 gives -2 and clamps to 0, level 4 gives 1, and
            // level 7 gives 4 and clamps to 2.
            level = uber_Misc.ClampInt(Globals.current_level - 3, 0, 2);
            name = GameText.BeastiaryLibraryYggdrasilBranchName;
            unique_object_id = 142;
            base_move_speed = 20f;
            // Gives 250, 315 or 380 hit points for tiers 0, 1 and 2.
            base_hp = 250 + 65 * level;
            base_density = 1f;
            damage = 1f;
            body_size = 1f;
            xp = 50;
            entity_type = EntityType.Earthen;
            is_miniboss = true;
            shadow_size = ShadowSize.s48;
            shadow_offset_pixels = new Vector2(0, 14);
        }

        #region Override Initialization Functions
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Registered next to the die particle, while the screen is available.
            particle_sap_summon = screen_source.RegisterPEMParticle("particles/enemies/yggdrasil/sap_spawn");

            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            // Three hit and three die slots are filled, matching the OnHitSoundFunction3 and
            // DieSoundFunction3 handlers assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_hit3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/treant/treant_hit1");

            // Three frames per facing, with the second Point coordinate giving the facing (2 left,
            // 3 up, 0 down, 1 right). Reverse looping is set on the field directly instead of
            // through SetLoopBehavior.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/yggdrasil", 48, 0, 80, 0, 3, 4, new Vector2(24, 40), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/yggdrasil", 48, 0, 80, 0, 3, 4, new Vector2(24, 40), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/yggdrasil", 48, 0, 80, 0, 3, 4, new Vector2(24, 40), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/yggdrasil", 48, 0, 80, 0, 3, 4, new Vector2(24, 40), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            collision_attack_funtion = CollisionAttackFunctionStandard;

            // Must stay ahead of the OnCollision subscription, which needs the body created here.
            CreateStandardBody();

            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
        }

        public override void InitDropTable()
        {
            // Cleared first so the table holds only the three entries below; their first
            // arguments, 50, 40 and 10, sum to 100.
            ClearDropTable();

            drop_table.AddEntry(50, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(40, DropTable.DropCombiner, 2);
            drop_table.AddEntry(10, DropTable.DropCombiner, 3);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();

            // The final argument hands SummonSap or BushCircle to the dummy spell, so casting
            // these entries runs those methods.
            spell_0_Spell_Dummy_Summon = bm.AddSpell(new Spell_Dummy(this), 1f, 1f, -1, -1, 0, 1, SummonSap);
            spell_1_Spell_Dummy_BushCircle = bm.AddSpell(new Spell_Dummy(this), 1f, 1f, -1, -1, 0, 1, BushCircle);
            spell_2_Spell_BushCircle = bm.AddSpell(new Spell_ThornBush_Circle(this, false, -1), 1f, 1f, -1, -1, 0, 1);
            spell_3_Spell_Poisongedden = bm.AddSpell(new Spell_Poisongedden_Branch(this, false, -1), 1f, 1f, -1, -1, 0, 1);
            spell_4_Spell_VineGrab = bm.AddSpell(new Spell_VineGrab(this, false, -1), 1f, 1f, -1, -1, 0, 1);
            spell_5_Spell_FlowerDevil = bm.AddSpell(new Spell_Stone_Devil_Flower(this, false, -1), 1f, 1f, -1, -1, 0, 1);

            // With this set, a behavior uses only spells in its can_shoot_spells list, so the
            // thorn circle and poison are cast only through ShootSpellOverride in BushCircle and
            // PoisonCast.
            bm.spells_defined_per_behavior = true;

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_Dummy_Summon);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_Dummy_BushCircle);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_4_Spell_VineGrab);
            bm.behaviors[behavior_Chase].strafes = false;
            // Does not strafe and keeps a preferred distance of 3 from its target.
            bm.behaviors[behavior_Chase].preferred_distance = 3;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;

            (bm.spells[spell_0_Spell_Dummy_Summon].spell as Spell_Dummy).SetCooldown(6f);
            (bm.spells[spell_1_Spell_Dummy_BushCircle].spell as Spell_Dummy).SetCooldown(13f);
        }

        /// <summary>
        /// Spawns one saproling with -1 as its id override at a random point in the current room.
        /// </summary>
        private void SummonSap()
        {
            Enemy_Saproling sap = new Enemy_Saproling(screen_source, -1);
            sap.ReadyGo(screen_source.current_room.RandomPointInRoom(1));
        }

        /// <summary>
        /// Fires the thorn circle under the current behavior, then schedules the poison cast 2
        /// later with no data.
        /// </summary>
        private void BushCircle()
        {
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_BushCircle);
            Script.CallIn(screen_source, 2f, PoisonCast, null);
        }

        private void PoisonCast(RunersTime time, object data)
        {
            // The branch may have been removed or lost its body during the delay; this check stops
            // a cast from a dead entity.
            if (!remove_me && body != null)
            {
                bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_3_Spell_Poisongedden);
            }
        }
        #endregion
        #endregion
    }
}
