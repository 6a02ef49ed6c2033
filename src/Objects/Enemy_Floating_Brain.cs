using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;
using Krypton.Lights;

namespace Runers.Objects
{
    /// <summary>
    /// A small lit enemy that wanders and fires Phase Missiles. It also draws an extra cursor
    /// sprite offset from the real mouse position.
    /// </summary>
    class Enemy_Floating_Brain : Enemy
    {
        //define behaviors and spells
        private int behavior_Wander;
        /// <summary>
        /// This holds the id returned by bm.AddSpell in LoadBehaviors.
        /// </summary>
        private int spell_0_Spell_Phase_Missiles;
        /// <summary>
        /// Each brain rolls its own offset once in LoadContent, so several brains draw their
        /// cursors at different places.
        /// </summary>
        private Vector2 cursor_offset = Vector2.Zero;

        /// <summary>
        /// The light is attached in the constructor, before LoadContent runs.
        /// </summary>
        public Enemy_Floating_Brain(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Floating Brain";
            unique_object_id = 105;
            base_move_speed = 30;
            base_hp = 13;
            base_density = 1.66f;
            damage = 1;
            body_size = 0.3f;
            xp = 6;
            entity_type = Enums.EntityType.Abomination;

            //add a light to the enemy
            LoadLight(screen_source, 10, Color.White, 1, 1, ShadowType.Illuminated, true);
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

            // The spells list is replaced with a new empty list after base.LoadContent has run.
            spells = new List<Spell>();

            //Sound, Volumes
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            // Only one die, hit and attack sound is registered, which matches DieSoundFunction1
            // and OnHitSoundFunction1.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            //Animations
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/brain", 32, 32, 4, 1, new Point[] {
                new Point(0,0), new Point(1,0), new Point(2,0), new Point(3,0) });

            // animations[0] is assumed to be texture_down here, because it is the first animation
            // registered on this utm.
            utm.SetSpeed(texture_down, 0.2f);
            // Restart looping plays the four frames 0 to 3 and then jumps back to 0.
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;

            //Set standard animation, and method pointers
            utm.SetStandardAnimation(0); //(default animation)

            on_hit_sound_function = OnHitSoundFunction1; //(call this on hit)
            // This 8-direction function is given only texture_down, so every direction shows the
            // same animation.
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            die_sound_function = DieSoundFunction1;

            // The body has to exist before the collision handlers below are attached to it.
            CreateStandardBody();

            // Contact damage goes through CollisionEventMelee using the damage value of 1 set in
            // the constructor.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);

            // Each axis is rolled between -100 and 100 and the offset is added straight to the
            // mouse position. For example, (40, -75) draws the extra cursor 40 right of and 75
            // above the real one.
            cursor_offset = new Vector2(Globals.RandomFloatBetween(-100, 100), Globals.RandomFloatBetween(-100, 100));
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

            behavior_Wander = bm.AddBehavior(); //(can get id on init with this call)

            // The first use comes after 3 seconds, then every second after that. The 100f fills
            // the slot the other enemies leave at 0.
            spell_0_Spell_Phase_Missiles = bm.AddSpell(
                new Spell_Phase_Missiles(this, false, -1),  //(actual spell)
                1.0f, //(repeated use time)
                3.0f, //(first use time)
                -1f, //(no cost)
                -1f, //(any behavior can call this)
                100f, //(this check all the time)
                1f, //(range)
                null);

            //IMPORTANT
            //Behaviors called inside each behavior do not have to be called in the right order, however this is in case you
            //add more behaviors at a later date, you can assume they are having their start point here as intended

            //NOTE:
            //-The target of the behavior always defaults to the player - this is just how it is for now

            //Wander
            bm.behaviors[behavior_Wander].title = "Wander"; //(optional)
            // Wander zigzags by 15 degrees and picks a random new point every 2.5 seconds. It also
            // picks a random new direction every second while still facing the target.
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 15f;
            bm.behaviors[behavior_Wander].new_target_random_point = true;
            bm.behaviors[behavior_Wander].target_check_cooldown = 2.5f;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 1f;
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].look_at_target = true;
        }
        #endregion

        /// <summary>
        /// Both rune entries are weighted 10, higher than on the other enemies. Champions add a
        /// combiner entry and more rune and healthpack entries.
        /// </summary>
        public override void InitDropTable() //(override this method to add drops)
        {
            ClearDropTable(); //(wipes the table, --REQUIRED--)

            //sample code -> adding drop items
            drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(30.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// The cursor is drawn after base.Draw so it sits on top of the enemy.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // A separate Begin/End pair with default settings is used, so the cursor is drawn at
            // the mouse's screen position rather than in world space.
            screen_source.ScreenManager.SpriteBatch.Begin();
            // The texture is taken from the input's own cursor sprite, so this one looks the same
            // as the real cursor.
            screen_source.ScreenManager.SpriteBatch.Draw(screen_source.ScreenManager._input._cursorSprite.Texture, new Vector2((float)screen_source.ScreenManager._input.MousePosition.X, (float)screen_source.ScreenManager._input.MousePosition.Y) + cursor_offset, Color.White);
            screen_source.ScreenManager.SpriteBatch.End();
        }
    }
}
