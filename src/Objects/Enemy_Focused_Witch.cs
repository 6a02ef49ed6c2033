/*
 * Defines a humanoid caster enemy whose spells are a fixed list instead of a filter over a master
 * list. The constructor sets stats, including shadow size and offset. LoadContent registers female
 * hit and death sounds and twelve directional animations from the witch sheet, binds the inherited
 * handlers, and creates the body and light. LoadBehaviors adds sixteen spells and then configures
 * one wander behavior. InitDropTable builds the same loot layout as the hunter, with champion
 * extras.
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
    class Enemy_Focused_Witch : Enemy
    {
        /// <summary>
        /// Holds the index from bm.AddBehavior. It is set in LoadBehaviors and used there to
        /// configure that entry in bm.behaviors.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// Index into bm.spells for the Jinxies Mastery entry. It is kept so that this one spell's
        /// settings can be changed after AddSpell returns.
        /// </summary>
        int spell_JinxiesMastery;

        /// <summary>
        /// Runs after the base constructor, so these assignments win over base defaults. Beyond the
        /// hunter's stat fields, this class also sets a 16-size shadow drawn 13 pixels lower.
        /// </summary>
        public Enemy_Focused_Witch(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFocusedWitchName;
            unique_object_id = 85;
            base_move_speed = 20f;
            base_hp = 26f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 7f;
            entity_type = Utilities.Enums.EntityType.Humanoid;
            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 13f);
        }

        /// <summary>
        /// No attack sound is registered here, only three death clips and three hit clips with
        /// their volumes. That matches the three-clip hit and death handlers bound further down.
        /// </summary>
        public override void LoadContent()
        {
            // Load the base content.
            base.LoadContent();
            // Our particle behavior.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Our sounds.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die3");
            s_die_volume = 0.15f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit3");
            s_hit_volume = 0.2f;

            // Same layout as the hunter sheet: the second Point coordinate picks the direction
            // (down 1, left 2, right 3, up 4 for walking) and the first steps through three
            // frames. Only the sheet path and two numeric arguments (32 here against 48 there) and
            // the Vector2 (16, 20 against 16, 26) differ.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,2), new Point(1,2), new Point(2,2)});
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,4), new Point(1,4), new Point(2,4)});
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,1), new Point(1,1), new Point(2,1)});
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,3), new Point(1,3), new Point(2,3)});
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast sets use second coordinates 5 to 8 and get no SetSpeed, unlike the walk
            // sets above them.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,8), new Point(1,8), new Point(2,8)});
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,7), new Point(1,7), new Point(2,7)});
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,5), new Point(1,5), new Point(2,5)});
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,6), new Point(1,6), new Point(2,6)});
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // The hurt sets are single frames on coordinate 9, in the order down 0, right 1, left
            // 2, up 3, each with SetPause 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(2,9)});
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(3,9)});
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(0,9)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/witch", 32, 0, 32, 0, 4, 11, new Vector2(16f, 20f), new Point[]{
                new Point(1,9)});
            utm.SetPause(texture_hurt_right, 10);

            // SetStandardAnimation must follow the RegisterAnimation call that produced
            // texture_down.
            utm.SetStandardAnimation(texture_down);

            // Our sound on hit function.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);

            // Our texture on hit function is 4D.
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);

            // Casts go to the timed 4D handler, which chooses among the four cast sets registered
            // above. Facing changes use the four-direction handler.
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4DTimed);

            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);

            // Our sound on death function.
            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            // Load the standard body.
            CreateStandardBody();
            // Create the light behavior for this caster.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f,
              Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// The BehaviorManager is replaced on each call, so earlier spells and behaviors are
        /// dropped and not duplicated.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // Jinxies Mastery is registered with 20 as its first AddSpell argument. Every other
            // spell here uses 1, and every spell in this class uses 0 as its second argument,
            // where the hunter uses 1.
            spell_JinxiesMastery = bm.AddSpell(new Runers.Objects.Spells.Spell_JinxiesMastery(this, false, -1), 20f, 0f, -1f, -1f, 0f, 1.0f, null);
            // The only spell whose bm_cooldown_is_spells_cooldown is turned on. That is why its
            // index is stored and the others are not.
            bm.spells[spell_JinxiesMastery].bm_cooldown_is_spells_cooldown = true;
            bm.AddSpell(new Runers.Objects.Spells.Spell_Grow(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Compaction(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Chaos_Will(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            // Lottery is the one entry whose fifth AddSpell argument is 40 instead of 0.
            bm.AddSpell(new Runers.Objects.Spells.Spell_Lottery(this, false, -1), 1f, 0f, -1f, -1f, 40f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Mindlessness(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Meditate(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Carapace(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Assurance(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Burning_Heart(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Slow_Burn(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Shifting_Sands(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Sprint(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Winds_Spite(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_Cull(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);
            bm.AddSpell(new Runers.Objects.Spells.Spell_UnstableStrength(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1.0f, null);

            // The behavior is configured after the spells are added. This order is harmless,
            // because behaviors and spells live in separate collections and the index was taken
            // before any AddSpell call. The settings match the hunter's: target the closest
            // hostile, keep a preferred distance of 8 while strafing, and zig by 20 degrees.
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8.0f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20.0f;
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
            // The table is cleared first, so calling this again rebuilds it. Every witch gets
            // these three entries, with the same values the hunter uses.
            drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
            drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropHealthpack));
            // is_champion must be set before this runs. When it is true, five more entries bring
            // the table to eight: combiner drops with extra data 3 and 2, rune drops with data 1
            // and 2, and another healthpack.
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
