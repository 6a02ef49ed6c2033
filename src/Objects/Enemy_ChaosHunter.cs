/*
 * Defines a beast enemy that fights with a filtered share of the game's spell list. The
 * constructor writes fixed stats into inherited fields. LoadContent registers sounds and twelve
 * animations cut from one sprite sheet, then binds the inherited hit, cast, facing and death
 * handlers and builds the body and light. LoadBehaviors builds a fresh BehaviorManager with one
 * movement behavior and one spell entry for each qualifying spell in
 * MasterSpellObject.master_spell_list. InitDropTable rebuilds the loot entries and adds more of
 * them when is_champion is set.
 */
#pragma warning disable 1591

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_ChaosHunter : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors. It only means something after that
        /// call, and it is used only to reach that entry in bm.behaviors.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// The base constructor runs before this body, so each value written here replaces whatever
        /// the base left in the same inherited field. No content or behavior is loaded here.
        /// </summary>
        public Enemy_ChaosHunter(PhysicsGameScreen source, int unique_id_override) : 
            base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryChaosHunterName;
            unique_object_id = 104;
            base_move_speed = 30f;
            base_hp = 50f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 25f;
            entity_type = Utilities.Enums.EntityType.Beast;
        }

        public override void LoadContent()
        {
            // Load the base content.
            base.LoadContent();
            // Our particle behavior.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Our sounds.
            s_hit_volume = 0.085f;
            // Unlike the witch, this enemy also registers an attack sound and sets its volume.
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");


            // Every registration in this method uses the same sheet path and the same numeric
            // arguments; only the Point list changes. For the walk sets the second coordinate
            // picks the direction (down 1, left 2, right 3, up 4) and the first steps through 0,
            // 1, 2.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                        32, 0, 48, 0,
                        4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,2), new Point(1,2), new Point(2,2)});
            // Only the four walk sets get SetSpeed. The cast sets further down keep whatever speed
            // RegisterAnimation leaves them with.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,4), new Point(1,4), new Point(2,4)});
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,1), new Point(1,1), new Point(2,1)});
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,3), new Point(1,3), new Point(2,3)});
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast sets follow the walk pattern but sit on second coordinates 5 to 8 (down 5,
            // left 6, right 7, up 8).
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,8), new Point(1,8), new Point(2,8)});
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,7), new Point(1,7), new Point(2,7)});
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,5), new Point(1,5), new Point(2,5)});
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,6), new Point(1,6), new Point(2,6)});
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt set is a single frame, and all four share second coordinate 9: first
            // coordinate 0 is down, 1 right, 2 left, 3 up. SetPause 10 is applied to them where
            // the walk sets get SetSpeed.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(2,9)});
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(3,9)});
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(0,9)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_entropy",
                32, 0, 48, 0,
                4, 11, new Vector2(16f, 26f), new Point[]{
                new Point(1,9)});
            utm.SetPause(texture_hurt_right, 10);

            // This takes a handle returned by an earlier RegisterAnimation call, so it must stay
            // after the walk registrations.
            utm.SetStandardAnimation(texture_down);

            // Our sound on hit:
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            // Our texture on hit:
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);

            // Casting and facing changes go to the inherited 4D handlers. The witch binds the same
            // two, so the two classes can share sheets laid out the same way.
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4DTimed);

            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);


            // Our sound on death:
            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            
            
            // Load the standard body.
            CreateStandardBody();
            // Loads the light
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f,
              Krypton.Lights.ShadowType.Illuminated, true, true);
            // Applied to light right after LoadLight, with a range of 50 to 55 in Intensity mode.
            // The witch makes no such call and keeps the light as LoadLight configures it.
            light.SetRange(50f, 55f, 1f, Krypton.Lights.LightAutomationMode.Intensity, false);
        }

        /// <summary>
        /// Assigning a new BehaviorManager discards any earlier one, so a second call rebuilds
        /// behaviors and spells from scratch rather than adding duplicates.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // Add some behaviors
            bm.behaviors[behavior_Wander].look_at_target = true;
            // The wander behavior looks at and moves relative to its target. It takes the closest
            // hostile as a new target, strafes near a preferred distance of 8, and zigs by 20
            // degrees.
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8.0f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20.0f;

            // The spell set is rebuilt from the master list on every call, so spells added to that
            // list reach this enemy without any edit here. Null slots in the list are skipped.
            foreach (SpellData data in MasterSpellObject.master_spell_list)
            {
                if (data != null)
                {
                    // Only spells whose Is285Spell returns true are considered.
                    if (data.Is285Spell())
                    {
                        // A spell is left out only when it is both Instant-targeted and carries
                        // the Damage flag. The test (tags & Damage) == Damage finds that flag even
                        // when other tags are combined with it. For example, an Instant spell
                        // tagged Damage is skipped, an Instant spell without Damage is kept, and a
                        // Damage spell with any other targeting type is kept.
                        if (!(data.targettingType == Utilities.Enums.TargettingType.Instant &&
                            (data.tags & Utilities.Enums.SpellTags.Damage) == Utilities.Enums.SpellTags.Damage))
                        {
                            // Each kept spell gets its own instance bound to this enemy, and every
                            // one is registered with the same AddSpell arguments. No index is
                            // stored, so the spells are reached only through bm.
                            bm.AddSpell(data.CreateInstance(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1.0f, null);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Creates a drop table.
        /// </summary>
        public override void InitDropTable()
        {
            // Initialize the drop table.
            ClearDropTable();
            // Add some drop table entries.
            drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(1));
            // ClearDropTable runs first, so repeated calls rebuild the table and do not stack
            // entries. These three entries apply to every hunter.
            drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
            drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropHealthpack));
            // is_champion is read when this method runs, so it must already be set by then. A
            // champion's table gets five more entries, eight in all: two combiner drops with extra
            // data 3 and 2, two more rune drops, and a second healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(20f, new DropTable.DropFunction(DropTable.DropCombiner), 3);
                drop_table.AddEntry(30f, new DropTable.DropFunction(DropTable.DropCombiner), 2);
                drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(1));
                drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(2));
                drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropHealthpack));
            }
        }
    }
}
