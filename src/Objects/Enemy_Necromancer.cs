/*
 * Defines a necromancer enemy that keeps a fixed distance from the closest hostile, casts
 * Corruption, and turns dead nearby allies into Enemy_Necromancer_Skeleton. Every half second
 * Update raises skeletons from enemies recorded at the previous check that have since died. It
 * then records a fresh set of living non-undead enemies within raise_radius and draws a black
 * circle of that radius. Its own Die also leaves a skeleton behind, and each skeleton copies the
 * dead enemy's body_size and gets half its base_hp.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Krypton.Lights;
using Krypton;

namespace Runers.Objects
{
    class Enemy_Necromancer : Enemy
    {
        /// <summary>
        /// Snapshot from the last check, read and rebuilt in Update; an enemy only gets raised if
        /// it was alive and in range at the check before its death was seen.
        /// </summary>
        List<Enemy> enemies;
        /// <summary>
        /// Time of the last check; starting at zero lets the first check run once has_time_expired
        /// reports .5 seconds past it.
        /// </summary>
        TimeSpan last_ally_check = TimeSpan.Zero;
        /// <summary>
        /// Distance compared against body.Position, and also the radius of the circle drawn at each
        /// check.
        /// </summary>
        float raise_radius = 18;

        public Enemy_Necromancer(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryNecromancerName;
            unique_object_id = 80;
            base_move_speed = 20;
            base_hp = 22;
            base_density = 1;
            body_size = 0.5f;
            xp = 8;
            entity_type = Enums.EntityType.Humanoid;
            enemies = new List<Enemy>();
            // Shadow is sized s24 and shifted 10 pixels down under the sprite.
            shadow_size = ShadowSize.s24;
            shadow_offset_pixels = new Vector2(0, 10);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            //die sfx
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die3");
            s_die_volume = 0.8f;

            //hit sfx
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit3");
            s_hit_volume = 0.8f;

            // Walk frames come from sheet rows 1 to 4 with three columns each, scaled by movement
            // through use_movement_multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;


            // Cast animations use rows 5 to 8 and get no SetSpeed call, unlike the walk
            // animations.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt poses are single frames from row 9 held by SetPause.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/necromancer/necromancer", 32, 0, 32, 0,4,10,new Vector2(16,18), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);



            //setup texture manager
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            //create the body
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1, .5f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
     
            // Corruption is the only spell and behavior 0 the only behavior, so it is always
            // active.
            bm.AddSpell(new Spell_Corruption(this, false, -1), 1,1.5f);
            bm.AddBehavior();

            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            // It faces and moves relative to the closest hostile, holding distance 10 and strafing
            // once inside it.
            bm.behaviors[0].strafe_if_in_preffered_distance = true;      
            bm.behaviors[0].preferred_distance = 10; //preferred distance

        }

        public override void InitDropTable()
        {
            ClearDropTable();
            // Base drops have three entries; champions add five more, including two combiner
            // entries.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Die(Hittable killer = null)
        {
            if (!remove_me)
            {
                // Its own death spawns a skeleton at its body or last position, with the same
                // body_size and half the base_hp, so the default 22 gives 11; the remove_me check
                // stops a second Die call from spawning another.
                new Enemy_Necromancer_Skeleton(screen_source, -1) { body_size = body_size, base_hp = base_hp / 2 }.ReadyGo(BodyOrLastPosition);
                base.Die(killer);
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // Checks run at most every .5 seconds and need a live body, since body.Position is
                // used below.
                if (body != null && uber_Misc.has_time_expired(.5f, last_ally_check, time))
                {
                    // The timestamp is updated before the work so the next check waits a full half
                    // second.
                    last_ally_check = time.gameTime;

                    //go through dead allies and raise them up
                    foreach (var a in enemies)
                    {
                        // Only enemies already removed with no hp left are raised, and bosses and
                        // minibosses are skipped; ones still alive are simply dropped by the Clear
                        // below and may be picked up again by the new snapshot.
                        if (a.remove_me && a.current_hp <= 0 && !a.is_boss && !a.is_miniboss)
                        {
                            new Enemy_Necromancer_Skeleton(screen_source, -1) { body_size = a.body_size, base_hp = a.base_hp / 2 }.ReadyGo(a.BodyOrLastPosition);
                        }
                    }
                    // Clearing before the refill keeps each dead enemy from being raised more than
                    // once.
                    enemies.Clear();

                    // Undead, dead and removed enemies are left out of the snapshot; the
                    // necromancer itself can be recorded too, but once removed its Update skips
                    // this block.
                    enemies.AddRange(screen_source.current_room.enemies.FindAll(e => e.entity_type != Enums.EntityType.Undead && e.current_hp > 0 && !e.remove_me && Vector2.Distance(e.BodyOrLastPosition, body.Position) < raise_radius));


                    // A new LightningDrawer is added to screen_source.objects at every check to
                    // show the raise radius.
                    LightningDrawer draw = new LightningDrawer(screen_source);
                    draw.AddCircle(body.Position, raise_radius, 2, Color.Black, 120, 6);
                    screen_source.objects.Add(draw);
                }
            }

        }
    }
}
