/*
 * Skeleton enemy that throws bones. The constructor sets its stats, and LoadContent registers its
 * sounds, its death particle, eight animations and a light, then hooks these into the base enemy's
 * hit, cast, facing and death routines before creating its body. LoadBehaviors gives it one
 * behavior that carries the Bone Toss spell and targets, follows and strafes the nearest hostile.
 * InitDropTable rebuilds its loot list, with extra entries for champions.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Necromancer_Skeleton : Enemy
    {
        /// <summary>
        /// Value returned by bm.AddSpell when Bone Toss is added.
        /// </summary>
        int spell_0_Bone_Toss;

        /// <summary>
        /// Reference size used to scale the sprites: sprite scale is body_size divided by this,
        /// times 0.8.
        /// </summary>
        float base_body_size = .5f;

        public Enemy_Necromancer_Skeleton(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryNecroSkeletonName;
            unique_object_id = 63;
            base_move_speed = 15;
            base_hp = 1;
            base_density = 1f;
            // body_size equals base_body_size here, so LoadContent computes a sprite scale of 0.8.
            body_size = .5f;
            xp = 5f;
            entity_type = EntityType.Undead;
            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 12);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_die_small",ParticleDepth.UnderObjects);
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_die_volume = .8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_hit_volume = .8f;
            // Every animation uses the same sheet and arguments. Only the second value of the
            // three Point arguments changes: 2 for left, 4 for up, 1 for down and 3 for right
            // while walking, and 8, 7, 5 and 6 for casting up, right, down and left.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_left, .55f);
            // Reverse loop behavior and the movement multiplier are applied to every animation.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast animations get no SetSpeed call, unlike the walk animations, which are set
            // to 0.55.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(12 + 2, 32), new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;
            // Walking down is the standard animation. Scaling is done after all eight are
            // registered so that SetScaleAll reaches each of them.
            utm.SetStandardAnimation(texture_down);
            // Worked value: 0.5 / 0.5 * 0.8 = 0.8. If body_size were 1, the scale would be 1.6.
            utm.SetScaleAll(body_size / base_body_size * .8f);

            // These delegates let the base Enemy pick the sound, the cast frames and the facing
            // frames from the animations registered above.
            on_hit_sound_function = OnHitSoundFunction1;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, Krypton.Lights.ShadowType.Occluded, true, true);
        }

        public override void LoadBehaviors()
        {
            // A new manager with a single behavior at index 0 receives the Bone Toss spell, and
            // that behavior's flags are then set.
            bm = new BehaviorManager();
            bm.AddBehavior();
            spell_0_Bone_Toss = bm.AddSpell(new Spell_BoneToss(this,false,-1), 1f, 0, -1, -1, 0, 1f);
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].strafes = true;
        }

        public override void InitDropTable()
        {
            // The table is cleared first so that calling this method again rebuilds the entries
            // instead of stacking duplicates.
            ClearDropTable();
            // Two rune entries with the same first argument, 5, differ only in their
            // RuneDropperData value, 1 and 0.
            drop_table.AddEntry(5f, DropTable.DropRune,new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune,new RuneDropperData(0));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);
            // Champions keep the base entries and gain five more: combiners with values 3 and 2,
            // runes with data 1 and 2, and a second healthpack entry.
            if(is_champion)
            {
                drop_table.AddEntry(20f, DropTable.DropCombiner,3);
                drop_table.AddEntry(30f, DropTable.DropCombiner,2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);

                
            }
        }
    }
}
