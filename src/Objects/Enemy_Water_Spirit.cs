/*
 * Defines an elemental enemy that never walks and instead casts Splash, Ice Storm and Steam Blast
 * at the closest hostile. LoadContent registers its sounds, four direction animations, body and
 * blue light. LoadBehaviors builds the behavior manager and keeps the spell indices. Update reads
 * Splash through one of those indices, so LoadBehaviors must run before the first Update. Every
 * 0.1 s Update records where live Splash bullets are. Once none remain, the spirit teleports to
 * one of the positions from the previous sample, which gives it its only way to relocate.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;


using Krypton.Lights;

using UberLibrary;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
#endregion

namespace Runers.Objects
{
    class Enemy_Water_Spirit : Enemy
    {
        /// <summary>
        /// Index that bm.AddBehavior returned; it is used to configure the single Wander behavior.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// Indices into bm.spells, assigned in LoadBehaviors; Update uses the Splash index to scan
        /// that spell's bullets.
        /// </summary>
        int spell_0_Splash;
        int spell_1_Ice_Storm;
        int spell_2_Steam_Blast;

        /// <summary>
        /// LastPosition of each live Splash bullet from the most recent 0.1 s sample; these are the
        /// teleport candidates.
        /// </summary>
        List<Vector2> positions;
        TimeSpan last_position_time = TimeSpan.Zero;

        #region Setup
        /// <summary>
        /// Sets base stats, and creates positions here so that Update never reads a null list.
        /// </summary>
        public Enemy_Water_Spirit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryWaterSpiritName;
            unique_object_id = 69;

            base_hp = 29f;
            base_density = 60f;
            body_size = 0.30f;
            xp = 8;

            entity_type = EntityType.Elemental;

            positions = new List<Vector2>();
        }
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle(@"particles/enemies/light_elemental/light_elemental_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            #region animations
            // All four direction animations come from the same sheet; each Point list picks
            // columns 0 to 2 of one row: down row 0, left row 1, right row 2, up row 3.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/water_spirit_temp", 16, 32, 5, 4, new Point[] {
                new Point(0,1),
                new Point(1,1),
                new Point(2,1)
            });
            utm.SetSpeed(texture_left, 0.07f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/water_spirit_temp", 16, 32, 5, 4, new Point[] {
                new Point(0,3),
                new Point(1,3),
                new Point(2,3)
            });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/water_spirit_temp", 16, 32, 5, 4, new Point[] {
                new Point(0,0),
                new Point(1,0),
                new Point(2,0)
            });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/water_spirit_temp", 16, 32, 5, 4, new Point[] {
                new Point(0,2),
                new Point(1,2),
                new Point(2,2)
            });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // The facing-down animation is the default shown.
            utm.SetStandardAnimation(texture_down);
            #endregion
            // Plugs in handler methods from the base enemy for hit sounds, four-direction texture
            // switching and death sounds.
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            #region Body
            // The body must exist before Update, which returns early while body is null and moves
            // body.Position when teleporting.
            CreateStandardBody();
            #endregion

            #region Light
            // Blue light with size 50 that follows the spirit.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.Blue, 1f, 1f, ShadowType.Illuminated, true, true);
            #endregion
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            #region behaviors setup
            // Wander is the only behavior; all attacking goes through the three spells added
            // below.
            behavior_Wander = bm.AddBehavior();

            spell_0_Splash = bm.AddSpell(new Spell_Splash(this, false, -1), 1f, 0f, -1f, -1, 0, 1, null);
            spell_1_Ice_Storm = bm.AddSpell(new Spell_IceStorm(this, false, -1), 1f, 0f, -1f, 6f, 0, 1, null);
            spell_2_Steam_Blast = bm.AddSpell(new Spell_SteamBlast(this, false, -1), 1f, 0f, 8f, -1, 0, 1, null);
            #endregion

            // Wander //
            #region Wander
            bm.behaviors[behavior_Wander].title = "Wander";
            // Movement is off, so the teleport in Update is the only thing that moves the spirit.
            bm.behaviors[behavior_Wander].can_move = false;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;

            // Cooldown multipliers: Ice Storm waits 3x its base cooldown, Splash 2x and Steam
            // Blast 1.5x.
            bm.spells[spell_0_Splash].spell.base_cooldown_modifier = 2f;
            bm.spells[spell_1_Ice_Storm].spell.base_cooldown_modifier = 3f;
            bm.spells[spell_2_Steam_Blast].spell.base_cooldown_modifier = 1.5f;
            #endregion
        }
        /// <summary>
        /// Champions get no extra behaviors; they differ only in their drop table.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }
        public override void InitDropTable()
        {
            // Cleared first so that calling this again rebuilds the table instead of stacking
            // duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropRune, new Runers.Utilities.RuneDropperData(1));
            drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropRune, new Runers.Utilities.RuneDropperData(0));
            drop_table.AddEntry(10f, Runers.Utilities.DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more, including a combiner entry
            // with argument 2 and a rune entry with data 2.
            if (is_champion)
            {
                drop_table.AddEntry(50f, Runers.Utilities.DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, Runers.Utilities.DropTable.DropRune, new Runers.Utilities.RuneDropperData(0));
                drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropRune, new Runers.Utilities.RuneDropperData(2));
                drop_table.AddEntry(5f, Runers.Utilities.DropTable.DropHealthpack);
            }
        }
        #endregion
        #region Update
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // base.Update can flag the enemy for removal or leave it without a body, and the
            // teleport below needs a body.
            if (remove_me || body == null)
                return;

            #region position check
            // Sampling runs on a 0.1 s game-time interval, not every frame.
            if (uber_Misc.has_time_expired(.1f, last_position_time, time))
            {
                last_position_time = time.gameTime;

                // Only bullets not yet flagged remove_me count as alive.
                List<Vector2> old_bullets = new List<Vector2>();
                for (int i = 0; i < bm.spells[spell_0_Splash].spell.bullets.Count; i++)
                {
                    Bullet b = bm.spells[spell_0_Splash].spell.bullets[i];
                    if (!b.remove_me)
                    {
                        old_bullets.Add(b.LastPosition);
                    }
                }

                // Example: the previous sample held three positions and this one holds none, so
                // the spirit jumps to one of those three chosen at random.
                if (old_bullets.Count == 0 && positions.Count > 0) //spell is dead: move to a former bullet position
                {
                    body.Position = positions[Globals.RandomInt(positions.Count)];
                }
                // Replacing the list with this sample means an empty sample clears the candidates,
                // so one burst of Splash causes at most one teleport.
                positions = old_bullets;
            }
            #endregion
        }
        #endregion
    }
}
