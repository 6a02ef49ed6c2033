/*
 * An elemental that loops between chasing and briefly vanishing. Chase zigzags for a set time and
 * then hands off to Vanish. Vanish's arriving callback hides the sprite, health bar and light,
 * makes it untargetable and clears its collision categories. After 2, the departing callback
 * teleports it to a random point in the room, rolls a new chase length and restores everything,
 * and next_behavior returns it to Chase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Runers.ScreenSystem;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Dark_Spirit : Enemy
    {
        #region Particle Variables
        /// <summary>
        /// All three handles are registered from the same effect file, so dying, vanishing and
        /// reappearing show the same burst.
        /// </summary>
        int particleVanish, particleReappear;
        #endregion

        #region Behavior Variables
        /// <summary>
        /// Indices from bm.AddBehavior; each behavior's next_behavior points at the other, forming
        /// the loop.
        /// </summary>
        int behavior_Chase;
        int behavior_Vanish;
        #endregion

        #region Spell Variables
        /// <summary>
        /// Index of the only spell; EndVanish adjusts its cooldown on every reappearance.
        /// </summary>
        int spell_0_Spell_Dark_Crystal;
        #endregion

        /// <summary>
        /// Sets stats only; content and the body are created in LoadContent.
        /// </summary>
        public Enemy_Dark_Spirit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryDarkSpiritName;

            unique_object_id = 70;
            base_move_speed = 10;//10 normal
            base_hp = 20;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 5.5f;
            entity_type = EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");
            particleVanish = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");
            particleReappear = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/dark_spirit_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // Uses a shorter RegisterAnimation overload than the bandit. Sheet rows map to
            // directions here as down 0, left 1, right 2, up 3.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/dark_spirit_temp", 16, 32, 5, 4, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.07f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/dark_spirit_temp", 16, 32, 5, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/dark_spirit_temp", 16, 32, 5, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/dark_spirit_temp", 16, 32, 5, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            behavior_Vanish = bm.AddBehavior();

            spell_0_Spell_Dark_Crystal = bm.AddSpell(new Spells.Spell_Dark_Crystal(this, false, -1), 1, 2, -1, -1, 0.0f, 1.0f, null);

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20.0f;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Vanish;
            // Only the first chase lasts 6.0; every later one uses the value EndVanish rolls.
            bm.behaviors[behavior_Chase].ends_at_time = 6.0f;

            bm.behaviors[behavior_Vanish].title = "Vanish";
            bm.behaviors[behavior_Vanish].can_move = false;
            bm.behaviors[behavior_Vanish].can_shoot = false;
            bm.behaviors[behavior_Vanish].ends_at_time = 2.0f;
            bm.behaviors[behavior_Vanish].arriving_callback = Vanish;
            bm.behaviors[behavior_Vanish].departing_callback = EndVanish;
            bm.behaviors[behavior_Vanish].next_behavior = behavior_Chase;
        }

        /// <summary>
        /// Empty override, so champion spirits run the same Chase/Vanish loop as normal ones.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }

        void Vanish(Behavior b)
        {
            int particle_timer = Globals.RandomIntBetween(4, 12);

            utm.enabled = false;
            hp_bar_enabled = false;

            screen_source.TriggerPEMParticle(particleVanish, MyPositionInPixels, visual_scale);

            targetable = false;
            // Together with targetable being false, this takes the spirit out of collisions while
            // hidden.
            collision_category_override = FarseerPhysics.Dynamics.Category.None;

            light.IsOn = false;
        }

        void EndVanish(Behavior b)
        {
            // The body is moved directly, so the spirit reappears at a random point in the room
            // with no travel between.
            body.Position = screen_source.current_room.RandomPointInRoom(1.0f);
            screen_source.TriggerPEMParticle(particleReappear, MyPositionInPixels, visual_scale);

            // Rerolls the next chase length as a whole number from RandomIntBetween(3, 9); a roll
            // of 5, for example, means it chases for 5 before vanishing again.
            bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(3, 9);

            bm.spells[spell_0_Spell_Dark_Crystal].spell.SetCooldownIfLess(0.75f);

            utm.enabled = true;
            hp_bar_enabled = true;

            targetable = true;
            // Restores Category.All rather than whatever categories were in place before Vanish.
            this.collision_category_override = Category.All;

            light.IsOn = true;
        }

        /// <summary>
        /// Weighted entries; a champion adds four more, including a combiner entry with weight 50.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            if (is_champion == true)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
