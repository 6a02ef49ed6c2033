/*
 * Configures one enemy kind on top of the shared Enemy base. The constructor sets its stats.
 * LoadContent registers a particle, sounds and twelve animations from one sprite sheet, wires the
 * shared handler functions and builds the body. LoadBehaviors creates a fresh BehaviorManager with
 * one wander behavior and two spells, and LoadChampionBehaviors adds a third spell to that same
 * manager, so it has to run after LoadBehaviors. InitDropTable rebuilds the drops and adds
 * champion entries only if is_champion is already true when it runs.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_JourneymanLightMage : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior; it is only meaningful for the manager built in
        /// LoadBehaviors.
        /// </summary>
        int behavior_Wander;

        /// <summary>
        /// Indices returned by bm.AddSpell; spell_2_Spell_DangerZone stays 0 unless
        /// LoadChampionBehaviors runs.
        /// </summary>
        int spell_0_Spell_ElasticSparkle;
        int spell_1_Spell_MagicMissile;
        int spell_2_Spell_DangerZone;

        public Enemy_JourneymanLightMage(Runers.ScreenSystem.PhysicsGameScreen source,
            int unique_id_override
            )
            : base(source, unique_id_override)
        {
            name = "Journeyman Light Mage";
            unique_object_id = 24;

            base_move_speed = 20f;
            base_hp = 21f;
            base_density = 1f;

            body_size = 0.5f;

            xp = 6; //awarded to player for killing this enemy

            entity_type = Enums.EntityType.RunicMage;

           
        }



        /// <summary>
        /// Each Register call returns an integer handle, and SetSpeed, SetPause and
        /// utm.animations[...] take that handle, so each registration must come before the lines
        /// that configure it.
        /// </summary>
        public override void LoadContent()
        {
            
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three death and three hit variants are registered to go with the DieSoundFunction3
            // and OnHitSoundFunction3 handlers assigned below; both sets play at 0.8 volume.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // All twelve animations reuse the novice light mage sheet with identical layout
            // arguments and origin (14, 32), and only the Point frame list differs. Walk cycles
            // take three frames with first coordinate 0 to 2 and a fixed second coordinate: 5
            // left, 7 up, 4 down, 6 right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 5),new Point(1, 5),new Point(2, 5)

                }
                );

            // All four walk cycles get the same speed 0.55, Reverse looping and
            // use_movement_multiplier, which are set directly on utm.animations.
            utm.SetSpeed(texture_left, 0.55f);

            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            //back
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 7),new Point(1, 7),new Point(2, 7)

                }
                );

            utm.SetSpeed(texture_up, 0.55f);

            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            //down
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 4),new Point(1, 4),new Point(2, 4)

                }
                );

            utm.SetSpeed(texture_down, 0.55f);

            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 6),new Point(1, 6),new Point(2, 6)

                }
                );

            utm.SetSpeed(texture_right, 0.55f);

            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            //hurt
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(1, 8)
                }
                );

            // Hurt poses are single frames on second coordinate 8 (first coordinate 1 left, 3 up,
            // 0 down, 2 right), each held with a pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            //hurt up walk
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(3, 8)
                }
                );

            utm.SetPause(texture_hurt_up, 10);

            //hurt down
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 8)
                }
                );

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(2, 8)
                }
                );

            utm.SetPause(texture_hurt_right, 10);

            //cast_up
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(3, 9)
                }
                );

            // Cast poses use second coordinate 9 in the same first-coordinate order, with a pause
            // of 20, twice the hurt pause.
            utm.SetPause(texture_cast_up, 20);

            //cast_right
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(2, 9)
                }
                );

            utm.SetPause(texture_cast_right, 20);

            //cast_down
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(0, 9)
                }
                );

            utm.SetPause(texture_cast_down, 20);

            //cast_left
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[]
                {
                    new Point(1, 9)
                }
                );

            utm.SetPause(texture_cast_left, 20);

            //set default texture
            utm.SetStandardAnimation(texture_down);

            // Handlers are assigned once every texture field is set; unlike the rat,
            // spell_cast_texture_function is wired here to go with the four cast textures.
            this.on_hit_sound_function = OnHitSoundFunction3;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.spell_cast_texture_function = SpellCastTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction3;


            // The body is built last, and no OnCollision handler is attached.
            CreateStandardBody();
            
        }

        /// <summary>
        /// A new manager replaces any earlier one, so indices stored from a previous call no longer
        /// apply.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Both spells are built with (this, false, -1). Their AddSpell numbers differ only in
            // the first value, 2 versus 1. Neither index is added to Wander's can_shoot_spells
            // here.
            spell_0_Spell_ElasticSparkle = bm.AddSpell(new Spells.Spell_ElasticSparkle(this, false, -1), 2f, 1f, -1f, -1f, 0f, 1f); ;
            spell_1_Spell_MagicMissile = bm.AddSpell(new Spells.Spell_MagicMissile(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f);

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].preferred_distance = 15;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        /// <summary>
        /// The spell is added to the current bm. If this ran before LoadBehaviors, replacing bm
        /// there would discard it.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_2_Spell_DangerZone = bm.AddSpell(new Spells.Spell_DangerZone(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f);
        }

        /// <summary>
        /// The table is cleared first so that repeated calls don't stack entries. A normal enemy
        /// gets three entries: rune data 1 and 0 at 5 each, and a health pack at 10.
        /// </summary>
        public override void InitDropTable()
        {

            this.ClearDropTable();

            this.drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(10f, DropTable.DropHealthpack);

            // When true, four more entries are added, for seven in all: a combiner at 50, rune
            // data 0 at 10, rune data 2 at 5 and a health pack at 5.
            if (this.is_champion)
            {

                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);

            }


        }
    }
}
