/*
 * Hell Bat enemy: fixed stats, a red light, an eight-direction animation set and a chase, flee and
 * bite behavior set. LoadContent connects the shared enemy hooks to the bat's own handlers.
 * LoadBehaviors stores the indices that those handlers use later. A melee hit on a Hittable pushes
 * the Bite behavior, and taking a hit pushes Flee. So LoadBehaviors must run before any collision
 * or hit reaches these handlers, because bm has to exist by then. InitDropTable rebuilds the loot
 * entries and adds extra ones for champions.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_Hell_Bat : Enemy
    {
        /// <summary>
        /// Behavior and spell indices returned by the BehaviorManager in LoadBehaviors; the
        /// collision and hit handlers read them when they insert behaviors.
        /// </summary>
        int behavior_Chase;
        int behavior_Flee;
        int behavior_Bite;

        int spell_0_Spell_BallAndChain;
        
        public Enemy_Hell_Bat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Hell Bat";
            unique_object_id = 45;
            base_move_speed = 74;
            base_hp = 14;
            base_density = 1.0f;
            damage = 1;
            body_size = 0.5f;
            xp = 4;
            entity_type = Runers.Utilities.Enums.EntityType.Beast;
            // The light is loaded in the constructor from screen_source, so the base constructor
            // must have set screen_source before this line runs.
            LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.Red, 1.0f, 0.5f, Krypton.Lights.ShadowType.Illuminated, true);
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");
            // Each of the eight facings uses the two frames in columns 0 and 1 of one sheet row,
            // from row 0 (down) through row 7 (downright), all with the same speed.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 0),
                new Point(1, 0)});
            utm.SetSpeed(texture_down, 0.25f);
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 1),
                new Point(1, 1)});
            utm.SetSpeed(texture_downleft, 0.25f);
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 2),
                new Point(1, 2)});
            utm.SetSpeed(texture_left, 0.25f);
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 3),
                new Point(1, 3)});
            utm.SetSpeed(texture_upleft, 0.25f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 4),
                new Point(1, 4)});
            utm.SetSpeed(texture_up, 0.25f);
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 5),
                new Point(1, 5)});
            utm.SetSpeed(texture_upright, 0.25f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 6),
                new Point(1, 6)});
            utm.SetSpeed(texture_right, 0.25f);
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/hellbat", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 7),
                new Point(1, 7)});
            utm.SetSpeed(texture_downright, 0.25f);
            utm.SetStandardAnimation(0);

            // These delegates replace the base enemy's hooks. UpdateDirectionTextureFunction8D
            // picks among the eight animations registered above, and the collision attack goes
            // through the bat-specific handler below.
            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_unique_function = OnHitUnique;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            die_sound_function = DieSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandardBat;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The body must exist before its collision and separation events can be subscribed.
            CreateStandardBody();
            body.OnSeparation += SeparationEvent;
            body.OnCollision += CollisionEventMelee;
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            behavior_Flee = bm.AddBehavior();
            behavior_Bite = bm.AddBehavior();

            // Flee and Bite go on the global omitted list so random behavior selection skips them;
            // they start only when OnHitUnique or the collision handler inserts them.
            bm.global_omitted_random_behaviors.Add(behavior_Flee);
            bm.global_omitted_random_behaviors.Add(behavior_Bite);

            // The returned spell index is what the Chase behavior lists in can_shoot_spells, so
            // Chase is the only behavior here that can cast this spell.
            spell_0_Spell_BallAndChain = bm.AddSpell(new Spell_BallAndChain(this, false, -1), 1f, 3.5f, -1f, -1f, 0.0f, 1.0f);

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_BallAndChain);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 40.0f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.2f;

            bm.behaviors[behavior_Flee].title = "Flee";
            // Flee and Bite share settings: they don't shoot, don't face the target and end on a
            // timer. Flee runs for 2 and Bite for 0.2.
            bm.behaviors[behavior_Flee].minimum_distance = 30;
            bm.behaviors[behavior_Flee].can_shoot = false;
            bm.behaviors[behavior_Flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_Flee].look_at_target = false;
            bm.behaviors[behavior_Flee].ends_at_time = 2f;

            bm.behaviors[behavior_Bite].title = "Bite";
            bm.behaviors[behavior_Bite].minimum_distance = 30;
            bm.behaviors[behavior_Bite].can_shoot = false;
            bm.behaviors[behavior_Bite].new_target_closest_hostile = true;
            bm.behaviors[behavior_Bite].look_at_target = false;
            bm.behaviors[behavior_Bite].ends_at_time = 0.2f;
        }
        /// <summary>
        /// Runs when the melee collision fires. It returns true only when the other fixture's body
        /// carries a Hittable in UserData. In that case it plays the attack sound if a sound hook
        /// is set, applies the hit and then queues Bite. Any other contact returns false and
        /// changes nothing.
        /// </summary>
        bool CollisionAttackFunctionStandardBat(FarseerPhysics.Dynamics.Fixture b)
        {
            Hittable h = b.Body.UserData as Hittable;
            if (h != null)
            {
                if (collision_attack_sound_function != null)
                    collision_attack_sound_function();
                h.OnHit(this);
                bm.InsertBehavior(behavior_Bite);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Every hit on the bat queues Flee, so after taking damage it backs away for a short time
        /// before its normal behavior continues.
        /// </summary>
        void OnHitUnique()
        {
            bm.InsertBehavior(behavior_Flee);
        }
        public override void InitDropTable()
        {
            // The table is cleared first, so calling this more than once never doubles the
            // entries. Every bat gets the same three base entries, and champions get four more on
            // top.
            ClearDropTable();
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(10, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(20, DropTable.DropHealthpack);
            }
        }
    }
}
