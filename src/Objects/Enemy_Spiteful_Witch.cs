/*
 * Defines a witch enemy built the same way as the imp: the constructor sets stats, and LoadContent
 * loads sounds with lowered volumes, registers four-direction walk, cast and hurt animations from
 * the sheet enemies/witch/spiteful_witch, assigns handler functions and creates its body and
 * light. LoadBehaviors gives a fresh BehaviorManager one wandering behavior and ten spells,
 * keeping the index of only the first, Spell_Corruption, so a flag can be set on it. InitDropTable
 * rebuilds the drops, with five extra entries for champions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using static UberLibrary.uber_Texture;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Spiteful_Witch : Enemy
    {
        /// <summary>
        /// Assignments run after the base constructor, so they replace any base values;
        /// unique_object_id is always 86 and base_hp 33.
        /// </summary>
        public Enemy_Spiteful_Witch(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibrarySpitefulWitchName;
            unique_object_id = 86;
            base_move_speed = 20f;
            base_hp = 33f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 7f;
            entity_type = EntityType.Humanoid;
            shadow_size = ShadowSize.s16;

            shadow_offset_pixels = new Vector2(0, 13);
        }

        public override void LoadContent()
        {
             
            // As in the imp, the base call comes first so the fields set below take precedence
            // over anything it assigns.
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die3");
            // Die and hit volumes are set right after their sounds, at 0.15 and 0.2; the Aqua Imp
            // sets neither, so it keeps those fields' prior values.
            s_die_volume = 0.15f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit3");
            s_hit_volume = 0.2f;

            // Walk animations use cells whose second coordinate is 2 for left, 4 up, 1 down and 3
            // right, three cells each at speed 0.35; the sixth numeric argument 11 and the
            // Vector2(16, 20) differ from the imp's 16 and (16, 16).
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations skip SetSpeed, as for the imp, and use second coordinates 8 up, 7
            // right, 5 down and 6 left.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt frames are single cells with second coordinate 9 here rather than the imp's 10,
            // each paused for 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/witch/spiteful_witch", 32, 0, 32, 0, 4, 11, new Vector2(16, 20),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-walk handle, already registered above, becomes the standard animation.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
            // Its light's third argument is 50 and its colour light yellow, against the imp's 16
            // and white.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightYellow, 1, 1, ShadowType.Illuminated, true, true);        
        }

        /// <summary>
        /// Both fields store indices returned by the manager: spell_Corruption is read right after
        /// to reach that spell in bm.spells, and behavior_Wander to reach its behavior in
        /// bm.behaviors.
        /// </summary>
        int behavior_Wander, spell_Corruption;

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            // Corruption is the only spell added with 20 and 0 as its first two arguments; the
            // other nine pass 1 and 1.
            spell_Corruption = bm.AddSpell(new Spell_Corruption(this, false, -1), 20f,0f,-1f,-1f,  0f, 1f, null);
            // This flag is set on Corruption alone, which is why its index is kept while the other
            // AddSpell results are discarded.
            bm.spells[spell_Corruption].bm_cooldown_is_spells_cooldown = true;

            bm.AddSpell(new Spell_Disembolden(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_Weaken_Soul(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_TimeFlux(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_Lottery(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_Rainy_Brain(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_Darkbow(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_VispersOffering(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_Degradation(this, false, -1), 1f,1f,-1f,-1f,  0f, 1f, null);
            bm.AddSpell(new Spell_MindSap(this, false, -1), 1f, 1f, -1f, -1f, 0, 1f, null);

            // Unlike the imp's chase behavior, this one faces its target, sets
            // moves_regarding_target, keeps a preferred distance of 8 and sets no
            // direction_check_cooldown.
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20;        
        }


        public override void InitDropTable()
        {
            // Clearing before adding keeps repeated calls from piling up duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions get five extra entries, eight in all; the first arguments sum to 90 (20
            // common plus 20+30+10+5+5) against 20 otherwise, and DropCombiner appears twice, with
            // 3 and 2.
            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

    }
}
