/*
 * Defines a white-knight enemy with healing magic. The constructor sets its base stats.
 * LoadContent registers its die particle, hit and death sounds, and its walk, hurt and cast
 * animations from one sprite sheet, then plugs in shared hit, death and direction handlers before
 * creating its body and light. LoadBehaviors builds one wander behavior that chases the closest
 * hostile at a set distance, zigzags and sidesteps bullets through Dodge, and adds a healing
 * spell. InitDropTable rebuilds the loot list and adds extra entries when the knight is a
 * champion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Krypton.Lights;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    class Enemy_White_Knight : Enemy
    {
        /// <summary>
        /// Hold the indices returned by the behavior manager; behavior_Wander is used to reach the
        /// behavior's settings in bm.behaviors.
        /// </summary>
        int behavior_Wander;
        int spell_Divine_Healing;

        public Enemy_White_Knight(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryWhiteKnightName;
            unique_object_id = 53;

            base_move_speed = 36f;
            base_hp = 27f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 11f;
            entity_type = Runers.Utilities.Enums.EntityType.Humanoid;

            shadow_size = ShadowSize.s24;
            // Shifts the 24-size shadow 14 pixels along the y axis from the entity's position.
            shadow_offset_pixels = new Vector2(0, 14);
        }
        public override void LoadContent()
        {
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.4f;

            // Every animation below reads the same sheet with identical layout arguments and
            // differs only in its Point list. The four walk cycles share first coordinates 0 to 2,
            // and their second coordinate is 0 for down, 1 for left, 2 for right and 3 for up.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            // Each walk direction uses the same speed and loop settings, so turning changes only
            // which frames are shown.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames that all share second coordinate 10, with the first
            // coordinate choosing the direction. SetPause gives them 10, half the 20 used for the
            // cast poses.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(1, 10) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(3, 10) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(0, 10) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(2, 10) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(1, 6) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(1, 7) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(1, 5) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_light", 32, 0, 48, 0, 4, 13, new Vector2(16, 28), new Point[] { new Point(1, 8) });
            utm.SetPause(texture_cast_left, 20);

            // Makes the down-facing walk cycle the default animation.
            utm.SetStandardAnimation(texture_down);

            // Hit, death and direction changes use shared functions passed as delegates instead of
            // overridden methods.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is built here, so body.Rotation, which Dodge reads, exists once LoadContent
            // has run.
            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightYellow, 1, 1, ShadowType.Illuminated, true, true);
        }
        public override void LoadBehaviors()
        {
            // A fresh manager replaces any earlier one, so the stored indices always refer to this
            // instance.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // The spell is given this enemy as its owner. The numeric arguments are passed to
            // AddSpell as they stand.
            spell_Divine_Healing = bm.AddSpell(new Spells.Spell_DivineHealing(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);

            bm.behaviors[behavior_Wander].look_at_target = true;

            // New targets are picked as the closest hostile, with the affiliation override set to
            // Player.
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].new_target_override_affiliation = UpdatableType.Player;

            // Movement follows the target, and the knight strafes instead of approaching once it
            // is within the preferred distance of 4.
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 4f;

            // The path bends by 20 degrees, which makes the knight's approach harder to predict.
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20;

            // When dodging is triggered, the behavior calls Dodge.
            bm.behaviors[behavior_Wander].bullet_dodging = true;
            bm.behaviors[behavior_Wander].dodge_callback = Dodge;
        }

        /// <summary>
        /// Pushes the body sideways to its facing. RandomInt(2) picks the sign: 0 adds PiOver2, so
        /// at rotation 0 the direction is the one for PiOver2. Any other result subtracts it. The
        /// force scales with current density, so a density of 1 (the base value) gives 500.
        /// </summary>
        private void Dodge(Behavior b)
        {
            ApplyForce(UberLibrary.uber_Misc.GetDirectionVectorFromRadians(body.Rotation + MathHelper.PiOver2 * (Globals.RandomInt(2) == 0 ? 1 : -1)), (GetCurrentDensity() * 500f));
        }

        public override void InitDropTable()
        {
            // Clearing first means each call rebuilds the table instead of appending a second copy
            // of every entry.
            ClearDropTable();

            // Every knight gets these two rune entries, which differ only in their RuneDropperData
            // value, plus a healthpack entry.
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            // Champions keep the base entries and add five more, so a champion has a second rune
            // entry of each kind shown and a second healthpack entry.
            if (is_champion)
            {
                // The two combiner entries pass 3 and 2 as their data with weights 20 and 30.
                drop_table.AddEntry(20f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
