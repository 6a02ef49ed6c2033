/*
 * Configures a contact-attack enemy on the shared Enemy base. The constructor sets stats and
 * damage and attaches a bite buff to applies_on_hit. LoadContent registers one variant of each
 * sound and eight animations, wires the Function1 handlers and a collision attack, builds the body
 * and subscribes CollisionEventMelee to it. LoadBehaviors sets up one zigzagging chase behavior
 * that may cast a sprint spell, and SeparationEvent drops a departing bullet's id from
 * recently_hit_by.
 */
using System;
using System.Collections.Generic;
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
    class Enemy_Rabid_Rat : Enemy
    {
        Vector2 direction = Vector2.One;
        int behavior_Chase;

        /// <summary>
        /// Holds the index AddSpell returns for the Spell_Sprint instance; Chase lists it in
        /// can_shoot_spells.
        /// </summary>
        int spell_0_Spell_Dash;

        public Enemy_Rabid_Rat(Runers.ScreenSystem.PhysicsGameScreen source,
            int unique_id_override
            )
            : base(source,unique_id_override)
        {
            name = "Rabit Rat";
            unique_object_id = 104;

            base_move_speed = 25f;
            base_hp = 12f;
            base_density = 1f;

            damage = 0.5f;

            body_size = 0.5f;

            xp = 3; //awarded to player for killing this enemy

            //attach buffs
            this.applies_on_hit.Add(new Buffs.Enemy_Rabid_Rat_Bite_Buff(this));
        }

        public override void  LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // The spells list is replaced after base.LoadContent, so anything the base put in it
            // is discarded.
            spells = new List<Spell>();


            s_hit_volume = 0.025f;
            s_attack_volume = 0.05f;


            // One variant each of hit, death and attack sounds goes with the Function1 handlers
            // assigned below. The volumes above are plain fields, so setting them before
            // registration is harmless.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // This overload takes no origin vector. Walk cycles run first coordinate 0, 1, 2, then
            // 1 again, on second coordinate 3 left, 1 up, 0 down, 2 right. All four share speed
            // 0.13 and Reverse looping.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(0, 3),new Point(1, 3),new Point(2, 3),new Point(1, 3)

                }
                );

            utm.SetSpeed(texture_left, 0.13f);
            utm.SetLoopBehavior(texture_left, UberLibrary.uber_Texture.LoopBahvior.Reverse);
            //rat up
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(0, 1),new Point(1, 1),new Point(2, 1),new Point(1, 1)

                }
                );

            utm.SetSpeed(texture_up, 0.13f);
            utm.SetLoopBehavior(texture_up, UberLibrary.uber_Texture.LoopBahvior.Reverse);
            //rat down
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(0, 0),new Point(1, 0),new Point(2, 0),new Point(1, 0)

                }
                );

            utm.SetSpeed(texture_down, 0.13f);
            utm.SetLoopBehavior(texture_down, UberLibrary.uber_Texture.LoopBahvior.Reverse);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(0, 2),new Point(1, 2),new Point(2, 2),new Point(1, 2)

                }
                );

            utm.SetSpeed(texture_right, 0.13f);
            utm.SetLoopBehavior(texture_right, UberLibrary.uber_Texture.LoopBahvior.Reverse);
           
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(3, 3)
                }
                );

            // Hurt poses use first coordinate 3 on each direction's second coordinate, with a
            // pause of 10; no cast textures or spell_cast_texture_function are set.
            utm.SetPause(texture_hurt_left, 10);

            //hurt up
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(3, 1)
                }
                );

            utm.SetPause(texture_hurt_up, 10);

            //hurt down
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(3, 0)
                }
                );

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4, new Point[]
                {
                    new Point(3, 2)
                }
                );

            utm.SetPause(texture_hurt_right, 10);

            //set default texture
            utm.SetStandardAnimation(texture_down);

            this.on_hit_sound_function = OnHitSoundFunction1;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction1;
            this.collision_attack_sound_function = CollisionAttackSoundFunction1;

            this.collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();

            // Subscribing needs the body that CreateStandardBody assigns, so these two lines must
            // stay in this order.
            body.OnCollision += CollisionEventMelee;
        }

        /// <summary>
        /// Chase is the only behavior. It zigzags by 30 degrees, retargets to the closest hostile,
        /// checks direction every 0.2, and the sprint spell is its only castable spell.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();

            spell_0_Spell_Dash = bm.AddSpell(new Spells.Spell_Sprint(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f);

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_Dash);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 30f;

            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.2f;
        }

        /// <summary>
        /// Champion rats get no extra behaviors or spells; only InitDropTable treats them
        /// differently.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            
        }

        /// <summary>
        /// The test matches only when CollisionCategories equals exactly Cat3 or Cat11, so a body
        /// combining either of these with other categories is ignored. A matching body must carry a
        /// Bullet in UserData, or the cast or member access throws.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                 recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
            else { return; }

        }

        /// <summary>
        /// Base entries are 2, 3 and 7, smaller than the mage's; champions get the same four extra
        /// entries as the mage.
        /// </summary>
        public override void InitDropTable()
        {

            this.ClearDropTable();
            this.drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(7f, DropTable.DropHealthpack);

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
