/*
 * Sets up a humanoid caster enemy that keeps near the closest hostile and casts Spell_Sprint and
 * Spell_Shred. LoadContent registers four walking, four hurt and four casting animations from one
 * sprite sheet and three die and three hit sounds. It picks the 4D texture functions for walking,
 * hurt and casting plus the three-clip sound functions, then creates the body. Unlike
 * Enemy_Burrower and Enemy_Flame_Voidling, no OnCollision handler or collision attack function is
 * set here. LoadBehaviors builds one Wander behavior and the two spell entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_JourneymanSpeedMage:Enemy
    {
        private int behavior_Wander;
        /// <summary>
        /// Holds the index of the Spell_Sprint entry added in LoadBehaviors, despite the field's
        /// name.
        /// </summary>
        private int spell_0_Spell_Dash;
        private int spell_1_Spell_Shred;

        public Enemy_JourneymanSpeedMage(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // No damage value is set here, unlike the other enemies in this group; base_hp 21 and
            // xp 6 are higher than theirs.
            this.name = "Journeyman Speed Mage";
            this.unique_object_id = 27;
            this.base_move_speed = 29.0f;
            this.base_hp = 21.0f;
            this.base_density = 1.0f;
            this.body_size = 0.5f;
            this.xp = 6.0f;
            this.entity_type = EntityType.RunicMage;

        }
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three die clips and three hit clips are registered, the count that DieSoundFunction3
            // and OnHitSoundFunction3 are chosen for below. Both play at volume 0.8.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // The sprite sheet path is novice_speed_mage. Walking reads rows 4 to 7, three frames
            // each: down row 4, left row 5, right row 6, up row 7.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,5), new Point(1,5), new Point(2,5)});
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,7), new Point(1,7), new Point(2,7)});
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,4), new Point(1,4), new Point(2,4)});
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,6), new Point(1,6), new Point(2,6)});
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt frames are single cells on row 8, one per direction: down column 0, left 1,
            // right 2, up 3. Each is held with a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1,8)});
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,8)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast frames use row 9 with the same column order as the hurt frames, but are held
            // with a pause of 20, twice the hurt value.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3,9)});
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0,9)});
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // Down is the fallback, as for Enemy_Flame_Voidling.
            utm.SetStandardAnimation(texture_down);


            this.on_hit_sound_function = OnHitSoundFunction3;
            // on_hit_texture_function and spell_cast_texture_function pick among the hurt and cast
            // animations registered above, by direction.
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.spell_cast_texture_function = SpellCastTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction3;
            
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            this.bm = new BehaviorManager();
            
            behavior_Wander = bm.AddBehavior();
            // Sprint gets an explicit third argument of 0.5f; Shred's entry uses AddSpell's
            // default for it.
            spell_0_Spell_Dash = bm.AddSpell(new Spell_Sprint(this, false, -1), 1f, 0.5f);
            spell_1_Spell_Shred = bm.AddSpell(new Spell_Shred(this, false, -1), 1f);
            
            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander aims for the closest hostile with a preferred_distance of 0.3 and rechecks
            // direction every 0.2.
            bm.behaviors[behavior_Wander].preferred_distance = 0.3f;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 0.2f;
            
        }
        public override void InitDropTable()
        {
            this.ClearDropTable();
            // The base entries carry larger weights than those of Enemy_Burrower and
            // Enemy_Flame_Voidling (5, 5 and 10). The champion additions are the same as theirs.
            this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(10.0f, DropTable.DropHealthpack);

            if (is_champion)
            {
                this.drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }
        
    }
}
