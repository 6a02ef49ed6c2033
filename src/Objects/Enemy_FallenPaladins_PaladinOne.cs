/*
 * Defines a boss enemy with two behaviors, Pickup and Chase, drawn from the novice_light_mage
 * sprite sheet. LoadContent registers sounds, the directional walk, hurt and cast animations, and
 * a non-looping channel animation; LoadBehaviors builds the behavior manager. In Chase, the Dummy
 * spell entry carries BeginTripleSphere as its callback. That callback freezes the behavior, draws
 * an indicator and plays the channel animation. When the animation ends, EndTripleSphere unfreezes
 * Chase and forces the Triple LightSphere spell.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;


namespace Runers.Objects
{
    class Enemy_FallenPaladins_PaladinOne : Enemy
    {
        #region(members/macros)
        /// <summary>
        /// Id of the channel animation that BeginTripleSphere inserts.
        /// </summary>
        private int triple_sphere_animation;
        #endregion

        #region(behaviors)
        private int behavior_Pickup;
        private int behavior_Chase;

        //spell indicies
        private int spell_0_Spell_FallenPaladins_Magic_Missile;
        private int spell_1_Spell_FallenPaladins_DivineGuidance;
        private int spell_2_Spell_FallenPaladins_Triple_LightSphere;
        /// <summary>
        /// Index of the Dummy spell, whose AddSpell entry carries BeginTripleSphere.
        /// </summary>
        private int spell_3_Dummy;
        #endregion

        public Enemy_FallenPaladins_PaladinOne(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {

            this.name = "Paladin One";
            this.unique_object_id = 92;

            // 23 must match the speed that Pickup's departing callback restores.
            this.base_move_speed = 23f;
            this.base_hp = 267f;
            this.base_density = 1;
            this.body_size = .5f;
            this.base_damage_input = .2f;
            this.override_on_hit_max_hp = 30f;

            this.is_boss = true;
            this.boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/lightboss2/paladin_die");

            //setup sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            this.s_die_volume = .8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            this.s_hit_volume = .8f;

            //setup textures
            triple_sphere_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9));
            // The channel animation cycles the four cast frames of row 9 (columns 3, 2, 0, 1)
            // three times and does not loop.
            this.utm.SetSpeed(triple_sphere_animation, .1f);
            utm.animations[triple_sphere_animation].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.None;

            // Walk animations use columns 0 to 2 of rows 4 to 7 (down 4, left 5, right 6, up 7)
            // and play in Reverse loop mode.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            this.utm.SetSpeed(texture_left, .13f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            this.utm.SetSpeed(texture_up, .13f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            this.utm.SetSpeed(texture_down, .13f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            this.utm.SetSpeed(texture_right, .13f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // Hurt poses are single frames from row 8, held with SetPause(10). The cast poses
            // below are single frames from row 9, held with SetPause(20), and they are the same
            // frames the channel animation cycles.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(1, 8));
            this.utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(3, 8));
            this.utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 8));
            this.utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(2, 8));
            this.utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(3, 9));
            this.utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(2, 9));
            this.utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(0, 9));
            this.utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28,
            0, 48, 0, 5, 4, new Vector2(14, 32),
            new Point(1, 9));
            this.utm.SetPause(texture_cast_left, 20);

            utm.SetStandardAnimation(texture_down);
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
        }

        #region(virtual)
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Pickup = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();

            spell_0_Spell_FallenPaladins_Magic_Missile = bm.AddSpell(new Spell_FallenPaladins_Magic_Missile(this,false,-1),1,0,-1,-1,0,1f);
            spell_1_Spell_FallenPaladins_DivineGuidance = bm.AddSpell(new Spell_FallenPaladins_DivineGuidance(this,false,-1),1,0,-1,-1,0,1f);
            spell_2_Spell_FallenPaladins_Triple_LightSphere = bm.AddSpell(new Spell_FallenPaladins_Triple_LightSphere(this,false,-1),1,0,-1,-1,0,1f);
            // The extra BeginTripleSphere argument ties the channel to this Dummy spell, whose
            // cooldown is set to 10 on the next line.
            spell_3_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1f, BeginTripleSphere);
            ((Spell_Dummy)bm.spells[spell_3_Dummy].spell).SetCooldown(10f);


            //pickup
            bm.behaviors[behavior_Pickup].title = "Pickup";
            // Pickup never shoots and re-finds its direction every step, with a preferred distance
            // of 15.
            bm.behaviors[behavior_Pickup].can_shoot = false;
            bm.behaviors[behavior_Pickup].preferred_distance = 15f;
            bm.behaviors[behavior_Pickup].find_direction_every_step = true;
            // Entering Pickup raises move speed to 50, and leaving it restores 23, the
            // constructor's value.
            bm.behaviors[behavior_Pickup].arriving_callback = new BehaviorCallback(b => { base_move_speed = 50f; });
            bm.behaviors[behavior_Pickup].departing_callback = new BehaviorCallback(b => { base_move_speed = 23f; });

            //chase
            bm.behaviors[behavior_Chase].title = "Chase";
            // Triple LightSphere is absent from this list and is fired only from EndTripleSphere.
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_FallenPaladins_Magic_Missile);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_FallenPaladins_DivineGuidance);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_3_Dummy);
        }
        private void BeginTripleSphere()
        {
            // Movement and shooting stay off until EndTripleSphere turns them back on.
            bm.GetCurrentBehavior().can_move = false;
            bm.GetCurrentBehavior().can_shoot = false;
            LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, 6);
            // The channel animation is inserted with EndTripleSphere as the method called when it
            // ends.
            utm.InsertAnimation(triple_sphere_animation, EndTripleSphere, 1);
        }

        private void EndTripleSphere()
        {
            // The sphere is only started from Chase, so Chase is the behavior that was frozen in
            // BeginTripleSphere, even if the behavior switched during the channel.
            bm.behaviors[behavior_Chase].can_move = true;
            bm.behaviors[behavior_Chase].can_shoot = true;
            // No behavior lists Triple LightSphere, so it reaches the current behavior only
            // through ShootSpellOverride.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_FallenPaladins_Triple_LightSphere);
        }
        #endregion
    }
}
