/*
 * Defines a runic-mage enemy by filling in the stat, asset, behavior and loot hooks of the Enemy
 * base class. The constructor sets fixed stats. LoadContent registers death and hit sounds, a
 * death particle and twelve sprite animations from one sheet, then attaches the handler delegates
 * and builds the body. LoadBehaviors creates a fresh BehaviorManager holding a wander behavior and
 * two spells, and LoadChampionBehaviors appends a third spell to that same manager. InitDropTable
 * rebuilds the loot list and appends extra entries for champions.
 */
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;
using Krypton.Lights;
using Krypton;
using FarseerPhysics;

namespace Runers.Objects
{
   class Enemy_MasterEntropyMage : Enemy
   {
      /// <summary>
      /// Index returned by bm.AddBehavior in LoadBehaviors, used afterward to reach that behavior
      /// through bm.behaviors.
      /// </summary>
      private int behavior_Wander;

      // offset the number by 1 after the first is set to 0.
      private int spell_0_Spell_PrismaticDevil;
      private int spell_1_Spell_JinxiesMastery;
      /// <summary>
      /// Left at its default of 0 unless LoadChampionBehaviors runs.
      /// </summary>
      private int spell_2_Spell_EntropicTeleport;

      /// <summary>
      /// Sets fixed stats before any content is loaded; unique_object_id is assigned here no matter
      /// what unique_id_override was passed to the base constructor.
      /// </summary>
      public Enemy_MasterEntropyMage(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
         : base(source, unique_id_override)
      {
         name = "Master Entropy Mage";
         unique_object_id = 38;
         base_move_speed = 20f;
         base_hp = 32f;
         base_density = 1f;
         body_size = .5f;
         xp = 8;
         entity_type = Enums.EntityType.RunicMage;
      }

      public override void LoadContent()
      {
         base.LoadContent();

         particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

         // noob female: female_dead4, female_dead5, female_dead8, female_dead10
         // novice female: female_dead4, female_dead5, female_dead8, female_dead10

         // noob male: male_dead1, male_dead2, male_dead3
         // novice male: male_dead1, male_dead2, male_dead3

         s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
         s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
         s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
         // The three death sounds share this one volume, and s_hit_volume below does the same for
         // the three grunts.
         s_die_volume = .8f;

         // noob male: male_grunt1, male_grunt2, male_grunt3
         // novice male: male_grunt1, male_grunt2, male_grunt3

         s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
         s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
         s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
         s_hit_volume = .8f;

         // Playback speed for the four walking animations only; the hurt and cast animations get a
         // SetPause value instead.
         float default_speed = 0.55f;

         // Each walking animation reads three frames from the sheet, e.g. left uses cells (0,5),
         // (1,5) and (2,5); the second coordinate differs per direction: 4 down, 5 left, 6 right,
         // 7 up.
         texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 5), new Point(1, 5), new Point(2, 5));
         utm.SetSpeed(texture_left, default_speed);
         // Reverse looping and the movement multiplier are set on each walking animation but on
         // none of the single-frame hurt and cast animations.
         utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
         utm.animations[texture_left].use_movement_multiplier = true;

         texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 7), new Point(1, 7), new Point(2, 7));
         utm.SetSpeed(texture_up, default_speed);
         utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
         utm.animations[texture_up].use_movement_multiplier = true;

         texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 4), new Point(1, 4), new Point(2, 4));
         utm.SetSpeed(texture_down, default_speed);
         utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
         utm.animations[texture_down].use_movement_multiplier = true;

         texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 6), new Point(1, 6), new Point(2, 6));
         utm.SetSpeed(texture_right, default_speed);
         utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
         utm.animations[texture_right].use_movement_multiplier = true;

         // Hurt frames are single cells with second coordinate 8, first coordinate 0 down, 1 left,
         // 2 right, 3 up, each given a pause of 10.
         texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(1, 8));
         utm.SetPause(texture_hurt_left, 10);

         texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(3, 8));
         utm.SetPause(texture_hurt_up, 10);

         texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 8));
         utm.SetPause(texture_hurt_down, 10);

         texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(2, 8));
         utm.SetPause(texture_hurt_right, 10);

         // Cast frames use second coordinate 9 in the same order as the hurt frames, with a pause
         // of 20, twice the hurt pause.
         texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(3, 9));
         utm.SetPause(texture_cast_up, 20);

         texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(2, 9));
         utm.SetPause(texture_cast_right, 20);

         texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 9));
         utm.SetPause(texture_cast_down, 20);

         texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(1, 9));
         utm.SetPause(texture_cast_left, 20);

         // The facing-down walk is the default animation.
         utm.SetStandardAnimation(texture_down);

         // The handler delegates are assigned only after every texture and sound field above has
         // been set, and the body is created last.
         on_hit_sound_function = OnHitSoundFunction3;
         on_hit_texture_function = OnHitTextureFunction4D;
         spell_cast_texture_function = SpellCastTextureFunction4D;
         update_direction_texture_function = UpdateDirectionTextureFunction4D;

         die_sound_function = DieSoundFunction3;
         CreateStandardBody();
      }

      /// <summary>
      /// Assigns a new BehaviorManager to bm, so anything added to an earlier manager is dropped.
      /// The indices returned by AddBehavior and AddSpell are kept in fields for later lookup. The
      /// two spells differ only in the third argument, .6 and .3.
      /// </summary>
      public override void LoadBehaviors()
      {
         bm = new BehaviorManager();

         behavior_Wander = bm.AddBehavior();

         spell_0_Spell_PrismaticDevil = bm.AddSpell(new Spell_PrismaticDevil(this, false, -1), 1, .6f, -1, -1, 0, 1, null);
         spell_1_Spell_JinxiesMastery = bm.AddSpell(new Spell_JinxiesMastery(this, false, -1), 1, .3f, -1, -1, 0, 1, null);

         // Wander is configured through its stored index after it has been added.
         bm.behaviors[behavior_Wander].title = "Wander";
         bm.behaviors[behavior_Wander].preferred_distance = 5;
         bm.behaviors[behavior_Wander].direction_check_cooldown = .5f;
      }

      /// <summary>
      /// Appends to the bm built in LoadBehaviors. If this ran first, the new BehaviorManager
      /// created there would discard this spell.
      /// </summary>
      public override void LoadChampionBehaviors()
      {
         spell_2_Spell_EntropicTeleport = bm.AddSpell(new Spell_EntropicTeleport(this, false, -1), 1, 0, -1, -1, 0, 1, null);
      }

      /// <summary>
      /// Clearing first makes repeated calls rebuild the list instead of stacking duplicate
      /// entries. Every enemy gets the three base entries, and a champion gets five more appended
      /// after them, eight in all.
      /// </summary>
      public override void InitDropTable()
      {
         ClearDropTable();
         drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
         drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
         drop_table.AddEntry(10, DropTable.DropHealthpack);

         if (is_champion)
         {
            drop_table.AddEntry(40, DropTable.DropCombiner, 3);
            drop_table.AddEntry(10, DropTable.DropCombiner, 2);
            drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(5, DropTable.DropHealthpack);
         }
      }
   }
}
