/*
 * A screen that replays one spell in a loop. Initialize builds the player, four edge walls and the
 * room bounds from screen points. LoadSpell clears any previous spell, puts the chosen one in
 * player slot 1, places dummy enemies for it and arms the timer. Update advances its own clock,
 * and each time demo_cooldown expires it resets the player, dummies and spawned objects, then
 * schedules a shot 0.4 s later through ShootFunction. LoadContent must run before Initialize,
 * since the camera, world and object list come from it.
 */
#region Using

using System;
using System.Collections.Generic;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using Runers.Framework;
using Krypton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;
using System.Linq;

#endregion

namespace Runers.ScreenSystem
{
    public class SpellDemoScreen : PhysicsGameScreen
    {
        /// <summary>
        /// Created in Initialize and added as the first entry of objects. Update dereferences it,
        /// so Initialize must run before the first Update.
        /// </summary>
        Player player;
        /// <summary>
        /// Holds the four boundary edge bodies created by Initialize.
        /// </summary>
        List<Body> walls;

        /// <summary>
        /// True between LoadSpell and Clear; Clear does nothing while it is false, so calling Clear
        /// before any spell is loaded has no effect.
        /// </summary>
        bool loaded;

        /// <summary>
        /// One flag per pem index, set once that entry has been replaced by its own deep copy.
        /// </summary>
        List<bool> pem_clones;

        /// <summary>
        /// Reference time for the reset timer; it is set into the past or the future to shift when
        /// the next reset happens.
        /// </summary>
        TimeSpan time_last_fired = TimeSpan.Zero;
        /// <summary>
        /// Gates ShootFunction: it is false after LoadSpell and becomes true again at each reset.
        /// </summary>
        bool ready_to_fire = true;

        #region Basic Functions

        public SpellDemoScreen(ScreenManager sm)
        {
            #region Initialization of the screen
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            HasCursor = true;
            EnableCameraControl = true;

            // A null World makes LoadContent create a fresh physics world with contact callbacks.
            this.World = null;

            // The screen's own clock, advanced by Update from each frame's elapsed time; the reset
            // timer and the scheduled shot run on it.
            this.time = new RunersTime();
            this.ScreenManager = sm;
            // A single room, index 0, whose boundaries Initialize fills in.
            current_room = new Room(0, this);

            walls = new List<Body>();

            pem_clones = new List<bool>();

            ground_draw = new List<Updatable>();

            #endregion
        }

        public override void LoadContent()
        {
            // The first load creates a zero-gravity world and hooks the contact callbacks; a
            // reload only clears the world and keeps the callbacks.
            if (this.World == null)
            {
                this.World = new World(Vector2.Zero);

                this.World.ContactManager.BeginContact = BeginContact;
                this.World.ContactManager.EndContact = EndContact;
            }
            else
            {
                this.World.Clear();
            }

            if (this.Camera == null)
            {
                this.Camera = new Camera2D(ScreenManager.GraphicsDevice, this);
            }
            else
            {
                this.Camera.ResetCamera();
            }

            // A fresh object list drops anything loaded before, so Initialize must add the player
            // after this.
            this.objects = new List<Updatable>();
            this.particle_renderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = ScreenManager.GraphicsDeviceManager,
            };
            particle_renderer.LoadContent(ScreenManager.Content);

            // The particle and sound managers are set up here, before any spell registers effects
            // with the screen.
            InitializePEM();
            InitializeSEM();

            sh = new UberLibrary.uber_StringHandler(ScreenManager.Fonts.FloatingCombatTextFont);

            // Resets the game's elapsed time so the loading pause is not counted as one long first
            // frame.
            ScreenManager.Game.ResetElapsedTime();
        }

        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            float elapsed = 0f;
            // stepTime is this frame's delta; gameTime accumulates it and is the clock every timer
            // here is measured on.
            time.stepTime = gameTime.ElapsedGameTime;
            time.gameTime += gameTime.ElapsedGameTime;

            // demo_cooldown stays 0 until LoadSpell sets it, so nothing resets before a spell is
            // loaded. A reset fires once has_time_expired reports demo_cooldown seconds elapsed
            // since time_last_fired.
            if (player.demo_cooldown > 0f && UberLibrary.uber_Misc.has_time_expired(player.demo_cooldown, time_last_fired, time))
            {
                player.current_hp = player.max_hp;
                player.body.Position = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X, player.demo_origin.Y));
                player.body.Rotation = 0f;
                // Buffs are cleared so each replay starts from the player's unbuffed state.
                player.buffs.Clear();
                for (int i = 0; i < objects.Count; i++)
                {
                    // Enemies with unique_object_id 18 are cast to Enemy_DemoDummy and restored to
                    // full hp, their origin and no buffs; other enemies are left alone.
                    if (objects[i].updatable_type == UpdatableType.Enemy && (objects[i] as Enemy).unique_object_id == 18)
                    {
                        (objects[i] as Enemy_DemoDummy).current_hp = (objects[i] as Enemy_DemoDummy).max_hp;
                        (objects[i] as Enemy_DemoDummy).body.Position = (objects[i] as Enemy_DemoDummy).demo_origin;
                        (objects[i] as Enemy_DemoDummy).buffs.Clear();
                    }
                    // Buff placers, destructibles and Blank objects other than the Player are
                    // removed, and their physics bodies are disposed first.
                    if (objects[i].updatable_type == UpdatableType.Buffplacer || objects[i].updatable_type == UpdatableType.Destructible || (objects[i].updatable_type == UpdatableType.Blank && !(objects[i] is Player)))
                    {
                        if (objects[i].body != null)
                        {
                            objects[i].body.Dispose();
                            objects[i].body = null;
                        }
                        // i-- after RemoveAt makes the next iteration revisit the index that the
                        // following element shifted into.
                        objects.RemoveAt(i--);
                    }
                }
                // Script-type objects are removed before the new shot is scheduled below.
                objects.RemoveAll(u => u.updatable_type == UpdatableType.Script);
                player.DestroyAllBullets();

                // Advancing the particle manager by 5 seconds in one call pushes effects left from
                // the last cast far along their lifetime before the replay.
                elapsed = 5;
                pem.Update(elapsed, false);

                player.DemoResetCooldowns();
                player.status_text_queue.Clear();

                // ready_to_fire becomes true here and the shot is scheduled 0.4 s ahead.
                // time_last_fired is set 0.4 s into the future to match, so the next reset comes
                // demo_cooldown seconds after that shot; for a 3 s cooldown that is 3.4 s after
                // this reset.
                ready_to_fire = true;
                Script.CallIn(this, .4f, ShootFunction);
                time_last_fired = time.gameTime + TimeSpan.FromSeconds(.4f);
            }

            #region Update Generic Objects

            // Objects flagged remove_me are dropped before being updated, with j-- so the next
            // object is not skipped. Objects appended during an Update are reached later in the
            // same pass.
            for (int j = 0; j < objects.Count; j++)
            {
                if (objects[j].remove_me)
                {
                    objects.RemoveAt(j--);
                    continue;
                }

                objects[j].Update(time);
            }
            #endregion

            // The physics step is capped at 1/30 s, so a 0.1 s frame advances the world by only
            // about 0.033 s.
            this.World.Step((float)Math.Min(time.stepTime.TotalSeconds, (1f / 30f)));

            // Floating text is updated with a GameTime built from the screen clock.
            sh.Update(RunersTime.MakeGameTime(time));

            // Particles then advance by the full frame delta, which is not capped like the physics
            // step.
            elapsed = (float)time.stepTime.TotalSeconds;
            pem.Update(elapsed, false);
            UpdateSEM();

            Camera.Update(gameTime);
        }

        /// <summary>
        /// Callback run by Script.CallIn. It casts player slot 1 only if a spell is loaded and
        /// ready_to_fire is still true, and does not use the cooldown value Shoot returns.
        /// </summary>
        private void ShootFunction(RunersTime time, object data)
        {
            if (player.spells[1] != null && ready_to_fire)
                player.spells[1].Shoot();
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public override void Draw(GameTime gameTime)
        {
            var projection = Camera.SimProjection;
            var view = Camera.SimView;

            // Draw order sets the layering: under-object particles, the ground layer, floating
            // text, objects, then over-object particles on top.
            DrawParticles(ParticleDepth.UnderObjects);

            // Removed entries are pruned from ground_draw while drawing; entries without the Draw
            // active flag stay in the list but are skipped.
            for (int i = 0; i < ground_draw.Count; i++)
            {
                if (ground_draw[i].remove_me)
                {
                    ground_draw.RemoveAt(i--);
                    continue;
                }

                if (!this.ground_draw[i].active.HasFlag(ActiveState.Draw))
                    continue;

                ground_draw[i].DrawGround(time);
            }

            sh.Draw(ScreenManager.SpriteBatch, Camera.View);

            #region Draw Generic Objects
            // Removed objects are skipped here but left for Update to prune.
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].remove_me)
                    continue;

                objects[i].Draw(time);
            }
            #endregion

            DrawParticles(ParticleDepth.OverObjects);
        }
        #endregion

        #region Additional methods

        /// <summary>
        /// The three points are in screen pixels and are converted to world units through the
        /// camera, so Camera must already exist.
        /// </summary>
        public void Initialize(Point origin, Point top_left, Point bottom_right)
        {
            {
                player = new Player(-2);

                player.demo_origin = origin;
                // The demo cursor sits 150 pixels right of the origin.
                player.demo_cursor = new Point(origin.X + 150, origin.Y);
                player.demo_cooldown = 0f;
                player.demo = true;

                // Slot 1 is the spell slot the demo uses; it stays empty until LoadSpell fills it.
                player.spells[1] = null;
                loaded = false;
                player.PlayerSetup(this);
                // After PlayerSetup, the body is moved to demo_origin, converted from screen
                // pixels to world units.
                player.body.Position = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X, player.demo_origin.Y));
                objects.Add(player);
            }

            {
                // The two corners define an axis-aligned rectangle, and each of the four edges
                // below runs between two of its corners.
                Vector2 wall_top_left = Camera.ConvertScreenToWorld(new Vector2(top_left.X, top_left.Y));
                Vector2 wall_bottom_right = Camera.ConvertScreenToWorld(new Vector2(bottom_right.X, bottom_right.Y));

                // The room's world boundaries and its wall coordinates both receive the same
                // corner values.
                current_room.world_boundary_left = wall_top_left.X;
                current_room.world_boundary_top = wall_top_left.Y;
                current_room.world_boundary_right = wall_bottom_right.X;
                current_room.world_boundary_bottom = wall_bottom_right.Y;

                Body new_body;
                // The edges are made in this order: right side, bottom, left side, top.
                new_body = BodyFactory.CreateEdge(World, new Vector2(wall_bottom_right.X, wall_top_left.Y), new Vector2(wall_bottom_right.X, wall_bottom_right.Y));
                new_body.CollisionCategories = Category.All;
                walls.Add(new_body);
                walls.Add(BodyFactory.CreateEdge(World, new Vector2(wall_top_left.X, wall_bottom_right.Y), new Vector2(wall_bottom_right.X, wall_bottom_right.Y)));
                walls.Add(BodyFactory.CreateEdge(World, new Vector2(wall_top_left.X, wall_top_left.Y), new Vector2(wall_top_left.X, wall_bottom_right.Y)));
                walls.Add(BodyFactory.CreateEdge(World, new Vector2(wall_top_left.X, wall_top_left.Y), new Vector2(wall_bottom_right.X, wall_top_left.Y)));

                current_room.RoomWallLeft = wall_top_left.X;
                current_room.RoomWallRight = wall_bottom_right.X;
                current_room.RoomWallTop = wall_top_left.Y;
                current_room.RoomWallBottom = wall_bottom_right.Y;
            }
        }

        /// <summary>
        /// Clears the previous spell, creates the new instance in slot 1 and arms the timer so that
        /// the first reset, and the shot 0.4 s after it, come soon after loading.
        /// </summary>
        public void LoadSpell(MasterSpellList spell)
        {
            // Clear has no effect when nothing is loaded, so on the first LoadSpell it returns at
            // once.
            Clear();

            loaded = true;

            // The instance comes from CreateInstance on the master spell list entry, with the
            // player as owner.
            player.spells[1] = MasterSpellObject.master_spell_list[(int)spell].CreateInstance(player, true, -2);
            player.demo_cooldown = player.spells[1].spell_data.demo_cooldown;
            // This lands the first reset 0.4 s from now: with demo_cooldown 3, time_last_fired
            // becomes now minus 2.6 s, and 3 s after that is now plus 0.4 s.
            time_last_fired = time.gameTime + TimeSpan.FromSeconds(-player.spells[1].spell_data.demo_cooldown + .4f);
            // Until that first reset sets it true, any ShootFunction call that runs does not cast.
            ready_to_fire = false;

            // pem_clones grows to match pem, and each entry is replaced by its DeepCopy and
            // re-initialised only once; later calls leave already copied entries in place.
            for (int i = 0; i < pem.Count; i++)
            {
                if (i >= pem_clones.Count)
                    pem_clones.Add(false);
                if (!pem_clones[i])
                {
                    pem_clones[i] = true;
                    // create a copy of the particle, but only once
                    pem[i] = pem[i].DeepCopy();
                    pem[i].Initialise();
                }
            }

            Enemy_DemoDummy new_enemy;

            // Dummies are placed per spell at pixel offsets from the player's origin, converted to
            // world units; spells with no case get no dummy.
            switch (spell)
            {
                // Spark and Flamethrower get one dummy 100 pixels to the right.
                case MasterSpellList.Spark:
                case MasterSpellList.Flamethrower:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 100, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    // The body is positioned after LoadContent, at the demo_origin that Update's
                    // reset reuses.
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                case MasterSpellList.MiniMeteor:
                case MasterSpellList.EarthSpike:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 150, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                case MasterSpellList.Corruption:
                case MasterSpellList.Kindle:
                case MasterSpellList.AirWave:
                case MasterSpellList.MagicMissile:
                case MasterSpellList.Icebolt:
                case MasterSpellList.ElementalHelix:
                case MasterSpellList.Hail:
                case MasterSpellList.WibblyWoo:
                case MasterSpellList.VariantBurn:
                case MasterSpellList.Pusher:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 200, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                case MasterSpellList.KineticBolt:
                case MasterSpellList.ZorphansGrasp:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 300, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                // Splash gets three dummies: one 100 pixels right, and two 50 pixels right and 50
                // above or below.
                case MasterSpellList.Splash:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 100, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 50, player.demo_origin.Y - 50));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 50, player.demo_origin.Y + 50));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                // These four spells get three dummies: one 200 pixels right, and two 165 pixels
                // right and 35 above or below.
                case MasterSpellList.Droplet:
                case MasterSpellList.ChainLightning:
                case MasterSpellList.Sandstorm:
                case MasterSpellList.Vacuum:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 200, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 165, player.demo_origin.Y - 35));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 165, player.demo_origin.Y + 35));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;

                // MindSpike gets two dummies in a line, 100 and 200 pixels to the right.
                case MasterSpellList.MindSpike:
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 200, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    new_enemy = new Enemy_DemoDummy(this, -2);
                    new_enemy.demo_origin = Camera.ConvertScreenToWorld(new Vector2(player.demo_origin.X + 100, player.demo_origin.Y));
                    new_enemy.LoadContent();
                    new_enemy.body.Position = new_enemy.demo_origin;
                    objects.Add(new_enemy);
                    break;
            }
        }

        /// <summary>
        /// Undoes a loaded spell by resetting the player and calling the spell's
        /// RoomChangeCallback. It then empties slot 1 and removes every object but the first, along
        /// with its body.
        /// </summary>
        public void Clear()
        {
            if (!loaded)
                return;

            loaded = false;

            // Queued status text from the old spell is discarded.
            player.status_text_queue.Clear();

            // Clearing the body's dynamics and rotation leaves the player at rest; its position is
            // left for the next reset.
            player.body.ResetDynamics();
            player.body.Rotation = 0f;
            player.DestroyAllBullets();
            player.spells[1].RoomChangeCallback();
            player.spells[1] = null;

            // A 10-second particle step pushes leftover effects far along their lifetime.
            float elapsed = 10f;
            pem.Update(elapsed, false);

            // The i--, i++ pair leaves i at 1, so each pass removes index 1 until only the first
            // object remains. That is the player when Initialize added it to the list created by
            // LoadContent.
            for (int i = 1; i < objects.Count; i--, i++)
            {
                // Bodies are disposed and nulled before removal so they leave the physics world.
                if (objects[i].body != null)
                {
                    objects[i].body.Dispose();
                    objects[i].body = null;
                }

                objects.RemoveAt(i);
            }
        }

        #endregion
    }
}
