using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    /// <summary>
    /// Enemy with a wander behaviour and two spells, Telebolt and ShadowGate. Champions also get
    /// TimeFlux and a better drop table.
    /// </summary>
    class Enemy_MasterSpeedMage : Enemy
    {
        //define behaviors and spells
        private int behavior_Wander;
        /// <summary>
        /// These hold the ids that bm.AddBehavior and bm.AddSpell return. They are filled in
        /// LoadBehaviors and LoadChampionBehaviors, not in the constructor.
        /// </summary>
        private int spell_0_Spell_Telebolt;
        private int spell_1_Spell_ShadowGate;
        /// <summary>
        /// This is only assigned when LoadChampionBehaviors runs, so it is never set on a normal
        /// mage.
        /// </summary>
        private int spell_2_Spell_TimeFlux;

        /// <summary>
        /// The constructor sets base stats only. Content, body and behaviours come later from the
        /// Load methods.
        /// </summary>
        public Enemy_MasterSpeedMage(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Master Speed Mage";
            // This hard-coded id has to stay unique across enemy types.
            unique_object_id = 36;
            base_move_speed = 29;
            base_hp = 32;
            base_density = 1f;
            body_size = 0.5f;
            xp = 8;
            entity_type = Enums.EntityType.RunicMage;
        }

        //------------------------------------
        //Load only content used when this object is loaded, not globally loaded
        //------------------------------------
        #region Loading Content
        public override void LoadContent()
        {
            //base load content
            base.LoadContent();

            //Particle
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //Sound, Volumes
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            // Three death sounds are registered so DieSoundFunction3 has a full set to pick from.
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            // Three grunts are registered to match OnHitSoundFunction3, which is assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            //Animations
            //Standing Animations
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // The walk frames use Reverse looping, so the cycle plays 0,1,2,1,0 instead of jumping
            // from frame 2 back to 0.
            utm.SetSpeed(texture_left, 0.13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // Every frame in this class comes from the novice speed mage sheet. Standing rows are
            // down 4, left 5, right 6 and up 7. Row 8 holds the hurt frames and row 9 the cast
            // frames.
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            //Hurt Animations
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            // Each hurt pose is a single frame held by a pause of 10, not looped.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            //Spell Cast Animaions
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            // 60 / 3 truncates to a pause of 20 on the single cast frame. At 60 updates per second
            // that is about a third of a second.
            utm.SetPause(texture_cast_up, (int)(60.0f / 3.0f));

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, (int)(60.0f / 3.0f));

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, (int)(60.0f / 3.0f));

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, (int)(60.0f / 3.0f));

            //Set standard animation, and method pointers
            utm.SetStandardAnimation(texture_down); //(default animation)

            // The four-direction texture functions match the four cast, hurt and standing sets
            // registered above. An 8D function would also need diagonal textures.
            on_hit_sound_function = OnHitSoundFunction3; //(male sound set)
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            //You can easily create an object as a rock, barrel, and just assign it to the body.
            CreateStandardBody();
        }

        #endregion

        //------------------------------------
        //Load only behaviors and spells
        //------------------------------------
        #region Load Behaviors and Spells
        public override void LoadBehaviors()
        {
            //create the behavior and spell manager
            bm = new BehaviorManager(); //(holds all behavior and spells)

            // The returned id is kept so the behaviour can be configured below through
            // bm.behaviors[id].
            behavior_Wander = bm.AddBehavior(); //(can get id on init with this call)

            //an example of how you can set up your own spells, instead of using the standard spells, see 'spells file' - Spell.cs
            spell_0_Spell_Telebolt = bm.AddSpell( //(adds a spell to the manager)
                new Spell_Telebolt(this, false, -1),  //(actual spell)
                1f, //(repeated use time)
                1.1f, //(first use time)
                -1f, //(no cost)
                -1f, //(any behavior can call this)
                0f, //(this check all the time)
                1f, //(range)
                null);

            // This has the same timing as Telebolt, so both become available 1.1 seconds in and
            // then every second after that.
            spell_1_Spell_ShadowGate = bm.AddSpell(
                new Spell_ShadowGate(this, false, -1),  //(actual spell)
                1.0f, //(repeated use time)
                1.1f, //(first use time)
                -1f, //(no cost)
                -1f, //(any behavior can call this)
                0f, //(this check all the time)
                1f, //(range)
                null);

            //IMPORTANT
            //Behaviors called inside each behavior do not have to be called in the right order, however this is in case you
            //add more behaviors at a later date, you can assume they are having their start point here as intended

            //NOTE:
            //-The target of the behavior always defaults to the player - this is just how it is for now

            //Wander
            bm.behaviors[behavior_Wander].title = "Wander"; //(optional)
            // Only the preferred distance is set here. Every other wander setting keeps the
            // BehaviorManager default.
            bm.behaviors[behavior_Wander].preferred_distance = 4;
        }

        /// <summary>
        /// This runs only for champions and adds TimeFlux to the bm created in LoadBehaviors, so
        /// LoadBehaviors has to run first.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            // A first use time of 0 makes TimeFlux available at once, ahead of the two base
            // spells.
            spell_2_Spell_TimeFlux = bm.AddSpell( //(adds a spell to the manager)
                new Spell_TimeFlux(this, false, -1),  //(actual spell)
                1f, //(repeated use time)
                0f, //(first use time)
                -1f, //(no cost)
                -1f, //(any behavior can call this)
                0f, //(this check all the time)
                1f, //(range)
                null);
        }
        #endregion

        /// <summary>
        /// Entries are weights or chances handed to the drop table. Champions keep the base entries
        /// and get more added on top.
        /// </summary>
        public override void InitDropTable() //(override this method to add drops)
        {
            // The table is cleared first so that calling this again does not stack duplicate
            // entries.
            ClearDropTable(); //(wipes the table, --REQUIRED--)

            //sample code -> adding drop items
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10.0f, DropTable.DropHealthpack);

            // Champions add combiner drops, a type 2 rune, and a second type 1 rune entry and
            // healthpack entry alongside the base ones.
            if (is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
