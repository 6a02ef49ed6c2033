/*
 * Fixed-in-place enemy that releases rats until a supply drawn in LoadContent runs out. Update
 * spawns a rat each time a random 3 to 6 second interval elapses. It also spawns one when HP
 * crosses two thirds or one third. Every spawn goes through MakeRat, which reduces
 * num_rats_remaining, so timed and HP-based spawns draw on the same supply. DrawGround draws a
 * larger underlay sprite beneath the nest, and it is reached because LoadContent adds the nest to
 * ground_draw.
 */
using System;

namespace Runers.Objects {

    class Enemy_RatNest : Enemy {
        Microsoft.Xna.Framework.Graphics.Texture2D below_texture;

        /// <summary>
        /// Shared counter for timed and HP-triggered spawns. Update stops spawning once it reaches
        /// 0.
        /// </summary>
        int num_rats_remaining;

        /// <summary>
        /// LoadContent pushes this ahead by up to 4 random seconds, so the first timed rat appears
        /// later than next_rat_time alone would allow. After each spawn it is reset to the spawn
        /// time.
        /// </summary>
        TimeSpan last_rat_time = TimeSpan.Zero;
        /// <summary>
        /// Used only for the first interval. Each spawn redraws it between 3 and 6 seconds.
        /// </summary>
        float next_rat_time = 4;

        /// <summary>
        /// Both stay at -1 until LoadContent registers the sound and the particle.
        /// </summary>
        int s_trigger = -1;
        int particle_trigger = -1;

        public Enemy_RatNest(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = "Rat Nest";
            unique_object_id = 11;
            base_hp = 40;
            // The very high density, together with immune_to_forces, keeps the nest from being
            // pushed.
            base_density = 100000;
            body_size = .6f;
            xp = 10;
            entity_type = Utilities.Enums.EntityType.Earthen;
            immune_to_forces = true;
            debuff_immune = true;
            LoadLight(screen_source, screen_source.mLightTexture, 10, Microsoft.Xna.Framework.Color.White, 1, 1, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent() {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new System.Collections.Generic.List<Spell>();

            below_texture = screen_source.ScreenManager.Content.Load<Microsoft.Xna.Framework.Graphics.Texture2D>("enemies/ratnest/rat_nest_below");

            particle_trigger = screen_source.RegisterPEMParticle("particles/enemies/ratnest/rat_nest_trigger");
            s_trigger = screen_source.RegisterSEMSoundEffect("sfx/enemy/ratnest/rat_nest_trigger");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/ratnest/rat_nest", new Microsoft.Xna.Framework.Vector2(32 / 2, 48 / 4), new Microsoft.Xna.Framework.Rectangle[] { new Microsoft.Xna.Framework.Rectangle(0, 0, 32, 48) });
            utm.SetStandardAnimation(texture_down);
            
            die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction1);

            CreateStandardBody();

            screen_source.ground_draw.Add(this);

            // Sets the total number of rats this nest can release, HP-triggered ones included.
            num_rats_remaining = Utilities.Globals.RandomIntBetween(7, 13);
            last_rat_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Runers.Utilities.Globals.RandomFloat(4));
        }

        public override void InitDropTable() {
            // The table is cleared first, so calling this again rebuilds it instead of adding
            // duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(2, Runers.Utilities.DropTable.DropRune, new Utilities.RuneDropperData(1));
            drop_table.AddEntry(3, Runers.Utilities.DropTable.DropRune, new Utilities.RuneDropperData(0));
            drop_table.AddEntry(7, Utilities.DropTable.DropHealthpack);
            // Champions keep the base entries and gain four more on top of them.
            if (is_champion) {
                drop_table.AddEntry(50, Runers.Utilities.DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, Runers.Utilities.DropTable.DropRune, new Utilities.RuneDropperData(0));
                drop_table.AddEntry(5, Runers.Utilities.DropTable.DropRune, new Utilities.RuneDropperData(2));
                drop_table.AddEntry(5, Runers.Utilities.DropTable.DropHealthpack);
            }
        }

        public override void Update(Runers.Utilities.RunersTime time) {
            base.Update(time);

            // MakeRat reads body.Position, so no spawning happens once the body is gone or the
            // nest is marked for removal.
            if (num_rats_remaining > 0 && !remove_me && body != null) {
                if (UberLibrary.uber_Misc.has_time_expired(next_rat_time, last_rat_time, time)) { 
                    next_rat_time = Utilities.Globals.RandomFloatBetween(3, 6);
                    last_rat_time = time.gameTime;
                    MakeRat();
                }

                // The two checks are joined by ||, so at most one extra rat spawns per update,
                // even if one hit crosses both thresholds.
                if (HPCrossedThreshold(.666666f) || HPCrossedThreshold(.333333f)) {
                    MakeRat();
                }
            }
        }

        void MakeRat() {
            // An id of -1 means no id override. The rat is placed one unit below the nest's body
            // position.
            Enemy_Rat rat = new Enemy_Rat(screen_source, -1);
            rat.ReadyGo(body.Position + new Microsoft.Xna.Framework.Vector2(0,1));
            // Spawned rats drop no loot, so killing them cannot farm drops.
            rat.RemoveDrops();
            num_rats_remaining--;
            screen_source.TriggerPEMParticle(particle_trigger, rat.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(body.Position, s_trigger, .1f);
        }

        public override void DrawGround(Runers.Utilities.RunersTime time) {
            // Draws the underlay centred on the nest, rotated with its body and scaled by 1.5,
            // only while the body exists.
            if (body != null) { 
                screen_source.ScreenManager.SpriteBatch.Begin(Microsoft.Xna.Framework.Graphics.SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(below_texture, MyPositionInPixels, null, Microsoft.Xna.Framework.Color.White, body.Rotation, new Microsoft.Xna.Framework.Vector2(below_texture.Width / 2f, below_texture.Height / 2f), 1.5f, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
