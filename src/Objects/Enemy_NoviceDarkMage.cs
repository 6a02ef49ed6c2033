/*
 * Defines a weaker enemy mage with a white light. The constructor sets its stats. LoadContent
 * registers death and hit sounds, a death particle and twelve walk, hurt and cast animations from
 * its own sprite sheet, then binds the base Enemy callbacks and builds the body. LoadBehaviors
 * gives it one Corruption spell and a single behavior that faces, moves and strafes in relation to
 * the closest hostile at a preferred distance of 20. InitDropTable rebuilds its loot with extra
 * champion entries.
 */
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_NoviceDarkMage : Enemy
    {
        /// <summary>
        /// Only fields and the light are set here; content, body, behaviors and drops are set up in
        /// the overrides below.
        /// </summary>
        public Enemy_NoviceDarkMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Novice Dark Mage";

            // The type id 7 sets it apart from other enemies, such as the journeyman fire mage's
            // 23.
            unique_object_id = 7;

            base_move_speed = 20f;
            // 17 base hp and 5 xp, against 21 and 6 for the journeyman fire mage; speed, density
            // and body size are the same.
            base_hp = 17f;
            base_density = 1f;
            body_size = .5f;
            xp = 5;
            entity_type = Enums.EntityType.RunicMage;
            // The same light setup as the fire mage, tinted white instead of pink.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.White, 1f, 0.5f, Krypton.Lights.ShadowType.Illuminated, true);
        }
        public override void LoadContent()
        {
            // Base content is loaded before the registrations below are added.
            base.LoadContent();



            // Register calls return integer handles that later trigger and play calls use in place
            // of the asset path.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            #region init sounds
            // Three death variants and three hit variants, both groups played at volume 0.8.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");

            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");

            s_hit_volume = 0.8f;
            #endregion

            #region init animations


            // All twelve calls share one sheet and the same layout arguments and differ only in
            // their Point lists. Each walk list has first coordinates 0 to 2 on one fixed second
            // coordinate: 5 left, 7 up, 4 down and 6 right.
            texture_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 5),
                    new Point(1, 5),
                    new Point(2, 5), 
                }
            );

            // The handle from RegisterAnimation is passed to SetSpeed and also indexes
            // utm.animations. Each walk direction repeats the same three settings.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            // Walk up: second coordinate 7.
            texture_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 7),
                    new Point(1, 7),
                    new Point(2, 7), 
                }
            );

            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            // Walk down: second coordinate 4, later made the standard animation.
            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 4),
                    new Point(1, 4),
                    new Point(2, 4), 
                }
            );

            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            
            // Walk right: second coordinate 6.
            texture_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 6),
                    new Point(1, 6),
                    new Point(2, 6), 
                }
            );

            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;





            // Each hurt pose is a single point on second coordinate 8: first coordinate 1 left, 3
            // up, 0 down, 2 right. They get a pause of 10 instead of speed and loop settings.
            texture_hurt_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(1, 8),
                }
            );

            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(3, 8),
                }
            );

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 8),
                }
            );

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(2, 8),
                }
            );

            utm.SetPause(texture_hurt_right, 10);


            // Each cast pose is a single point on second coordinate 9: 3 up, 2 right, 0 down, 1
            // left. Their pause of 20 is twice the hurt pause.
            texture_cast_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(3, 9),
                }
            );

            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(2, 9),
                }
            );

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 9),
                }
            );

            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(1, 9),
                }
            );

            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk becomes the standard animation; its handle must already be
            // registered.
            utm.SetStandardAnimation(texture_down);
            #endregion

            // The base class's sound and texture selectors are bound after all the handles above
            // are assigned.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The body is built last, once the constructor's size and density are in place.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            #region init behaviors
            // Creating a new manager discards any behaviors and spells from an earlier call.
            bm = new BehaviorManager();

            // The Corruption spell is added with the same AddSpell arguments the fire mage gives
            // Kindle, and its returned index is not kept.
            bm.AddSpell(new Spell_Corruption(this, false, -1), 1.0f, 1.5f, -1, -1, 0f, 1.0f, null);

            // The return value is ignored; the lines below assume this first AddBehavior on a
            // fresh manager lands at index 0.
            bm.AddBehavior();
            // The literal index 0 stays correct only while this is the sole behavior added before
            // it. Another AddBehavior call placed earlier would shift it.
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            // Strafing applies within the preferred_distance of 20 set on the next line, while
            // moves_regarding_target governs movement toward or around the target.
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].preferred_distance = 20;
            #endregion
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so repeated calls rebuild it instead of stacking
            // entries.
            ClearDropTable();

            // These base entries apply to every novice dark mage.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champion entries are appended to the base ones rather than replacing them.
            if (is_champion)
            {
                // Champions get two combiner entries, with arguments 3 and 2, along with a second
                // RuneDropperData(0) entry, a RuneDropperData(2) entry and a second healthpack
                // entry.
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
