/*
 * Defines a bat enemy that chases the closest hostile, bites on contact and backs off when hurt.
 * The constructor sets its stats and attaches a light. LoadContent registers sounds, particles and
 * eight two-frame direction animations, plugs the bat's handlers into the inherited delegate
 * hooks, and attaches the melee collision events to a new body. LoadBehaviors builds Chase, Flee
 * and Bite and stores the last two indices, which the collision and hit callbacks later pass to
 * InsertBehavior. InitDropTable rebuilds the loot entries and adds extra ones for champions.
 */
using System.Collections.Generic;



using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Bat : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadBehaviors; they stay 0 until that method runs.
        /// </summary>
        private int behavior_flee, behavior_bite;

        public Enemy_Bat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Bat";
            unique_object_id = 13;
            base_move_speed = 60.0f;
            base_hp = 5f;
            base_density = 1.66f;
            damage = 1.0f;
            body_size = 0.3f;
            xp = 2.0f;

            entity_type = Utilities.Enums.EntityType.Beast;

            // Attaches a light through the inherited LoadLight helper, using the screen's shared
            // light texture.
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            
            // The spell list is left empty, so the bat attacks only through the body collisions
            // wired at the end of this method.
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            // All eight directions read the same 32x32 sheet; the Point pair selects columns 0 to
            // 1 of one row, and rows 0 to 7 go down, down-left, left, up-left, up, up-right,
            // right, down-right, each animated at speed 0.25.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 0), new Point(1, 0));
            utm.SetSpeed(texture_down, 0.25f);
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 1), new Point(1, 1));
            utm.SetSpeed(texture_downleft, 0.25f);
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 2), new Point(1, 2));
            utm.SetSpeed(texture_left, 0.25f);
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 3), new Point(1, 3));
            utm.SetSpeed(texture_upleft, 0.25f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 4), new Point(1, 4));
            utm.SetSpeed(texture_up, 0.25f);
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 5), new Point(1, 5));
            utm.SetSpeed(texture_upright, 0.25f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 6), new Point(1, 6));
            utm.SetSpeed(texture_right, 0.25f);
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, new Point(0, 7), new Point(1, 7));
            utm.SetSpeed(texture_downright, 0.25f);
            utm.SetStandardAnimation(0);

            // These inherited delegate hooks choose the bat's hit sound, hit reaction, 8-direction
            // facing, death sound and melee attack with its sound.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            on_hit_unique_function = new OnHitUniqueFunction(OnHitUnique);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction8D);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandardBat);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            
            // The body has to exist before the collision and separation handlers can be attached
            // to it, so it is created first.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // Behavior 0 is added without keeping its index and is configured below as Chase.
            bm.AddBehavior();
            behavior_flee = bm.AddBehavior();
            behavior_bite = bm.AddBehavior();
            // Flee and Bite go on the omitted-random list; in this class they start only through
            // the InsertBehavior calls in the hit and collision callbacks.
            bm.global_omitted_random_behaviors.Add(behavior_flee);
            bm.global_omitted_random_behaviors.Add(behavior_bite);

            bm.behaviors[0].title = "Chase";
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 15f;
            bm.behaviors[0].direction_check_cooldown = 0.3f;

            // Flee and Bite share the same settings and differ only in ends_at_time: 2.0 for Flee
            // and 0.2 for Bite.
            bm.behaviors[behavior_flee].title = "Flee";
            bm.behaviors[behavior_flee].minimum_distance = 30;
            bm.behaviors[behavior_flee].moves_regarding_target = true;
            bm.behaviors[behavior_flee].look_at_target = false;
            bm.behaviors[behavior_flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_flee].ends_at_time = 2.0f;

            bm.behaviors[behavior_bite].title = "Bite";
            bm.behaviors[behavior_bite].minimum_distance = 30;
            bm.behaviors[behavior_bite].moves_regarding_target = true;
            bm.behaviors[behavior_bite].look_at_target = false;
            bm.behaviors[behavior_bite].new_target_closest_hostile = true;
            bm.behaviors[behavior_bite].ends_at_time = 0.2f;
        }

        /// <summary>
        /// Melee attack run on contact: only a body whose UserData is Hittable gets the optional
        /// bite sound, an OnHit from this bat and a pushed Bite behavior, and only then is true
        /// returned.
        /// </summary>
        private bool CollisionAttackFunctionStandardBat(Fixture b)
        {
            Hittable h = b.Body.UserData as Hittable;
            if (h != null)
            {
                if (collision_attack_sound_function != null)
                {
                    collision_attack_sound_function();
                }
                h.OnHit(this);
                bm.InsertBehavior(behavior_bite);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each hit taken pushes Flee, so the bat breaks off the chase for Flee's 2.0 ends_at_time
        /// before returning to Chase.
        /// </summary>
        private void OnHitUnique()
        {
            bm.InsertBehavior(behavior_flee);
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(3f, Runers.Utilities.DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, Runers.Utilities.DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, Runers.Utilities.DropTable.DropHealthpack);

            // Champion entries are added on top of the three base entries, so a champion's table
            // has seven.
            if (is_champion)
            {
                drop_table.AddEntry(30f, Runers.Utilities.DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, Runers.Utilities.DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropHealthpack);
            }
        }
    }
}
