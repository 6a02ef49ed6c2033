/*
 * Defines a beast enemy that chases, casts an icebolt and bites. The constructor sets base stats.
 * LoadContent registers sounds and twelve animations from one sprite sheet, and picks the
 * base-class handlers for hits, casts, direction and death. It then builds the body and subscribes
 * CollisionEventMelee, which needs that body to exist. Farseer calls CollisionEventMelee for this
 * body's contacts; its return value decides whether a contact is resolved physically, and on the
 * bite path it runs collision buff reactions and contact damage. LoadBehaviors sets up movement
 * and the spell, and InitDropTable sets up loot, with extra drops for champions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using static Runers.Utilities.Enums;
using Runers.Utilities;
using Runers.Objects.Buffs;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Krypton.Lights;
using Krypton;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Aqua_Hunter:Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors and used there to configure that
        /// behavior, whose title is set to "Chase".
        /// </summary>
        int behavior_Wander;
        public Enemy_Aqua_Hunter(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryAquaHunterName;
            unique_object_id = 107;
            base_move_speed = 50f;
            base_hp = 33;
            base_density = 1f;
            body_size = .5f;
            xp = 10;
            entity_type = EntityType.Beast;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            
            // The spell list starts empty; the icebolt this enemy casts is registered through
            // bm.AddSpell in LoadBehaviors, not here.
            spells = new List<Spell>();
            // Per-sound volumes for the hit, attack and death effects registered below.
            s_hit_volume=.085f;
            s_attack_volume=.05f;
            s_die_volume=.085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            // Walking animations take three frames each, given as Points, from the same sheet and
            // layout, and the four directions differ only in the second coordinate of those
            // Points. All four share speed .35 and the same loop and movement-multiplier settings.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier=true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier=true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier=true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier=true;

            // Cast animations reuse that layout with their own Points and loop settings but get no
            // SetSpeed call, unlike the walking set.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier=true;
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier=true;
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier=true;
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                        new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier=true;

            // Hurt animations hold a single frame each, with a pause of 10 set through SetPause.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(2, 9));
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_water", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);
            utm.SetStandardAnimation(texture_down);

            // Base-class handlers chosen by delegate; they are paired here with the four-direction
            // texture sets and the three hit and three death sounds registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            // CollisionEventMelee calls this delegate with the other fixture when that fixture's
            // body is a Hittable.
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // The body must exist before the handler is attached on the next line;
            // CollisionEventMelee also returns false if the body is ever null.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            // One bite buff is created per enemy, with this enemy as its source.
            applies_on_hit.Add(new Buffs.Enemy_Aqua_Hunter_Bite_Buff(this));
        }
        /// <summary>
        /// Decides, per contact, whether Farseer resolves it physically (true) or ignores it
        /// (false). Other categories All, Cat1, Cat10 and Cat13, or Cat4 against Cat4, stay solid
        /// and go to the behavior manager. Cat4 against Cat2 either way, or any Cat9, takes the
        /// bite path. Two Cat2 bodies pass through. A Cat3 bullet is solid unless its shooter is
        /// Cat4. Anything else passes through.
        /// </summary>
        public override bool CollisionEventMelee(Fixture a, Fixture b, Contact c) // this is the overriden version for when the body is melee/physical attacks.
        {
            // With no body there is nothing to collide, so the contact is dropped.
            if (body == null) { return false; }
            if (b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat1 ||
                ((b.Body.CollisionCategories==Category.Cat4)&& (body.CollisionCategories==Category.Cat4)) || //enemies bump into spherules
                ((b.Body.CollisionCategories == Category.Cat10) || b.Body.CollisionCategories == Category.Cat13))
            {
                // Lets the behavior manager react to the other fixture; the contact then stays
                // solid.
                bm.CollisionEvent(b);
                return true;
            }
            else if (((body.CollisionCategories==Category.Cat4)&&(b.Body.CollisionCategories==Category.Cat2))||  //spherules hit the player
                ((body.CollisionCategories==Category.Cat2)&&(b.Body.CollisionCategories==Category.Cat4))||(b.Body.CollisionCategories==Category.Cat9))
            {
                // With destructible_eating on, a Cat9 body is destroyed and passed through.
                // Otherwise a banished, stunned or inactive enemy, or a bite-proof target, gets a
                // solid bump with no buff reactions and no damage.
                if (destructible_eating && b.Body.CollisionCategories == Category.Cat9)
                {
                    (b.Body.UserData as Destructible).Die(null);
                    return false;
                }
                else if (IsBanished() || IsStunned() || (b.Body.UserData as Updatable).IsBiteProof() || active != ActiveState.Active) { return true; }
                // Runs every OnCollision buff reaction with this enemy and the other body's
                // Updatable. An expiring buff is removed and i is stepped back, so the next buff,
                // which shifts into slot i, is still visited: with [A, B] and A expiring at i = 0,
                // i goes to -1 then 0, reaching B.
                for (int i = 0; i < buffs.Count; i++)
                {
                    if (buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnCollision)
                    {
                        Updatable u = b.Body.UserData as Updatable;
                        buffs[i].buff_data.reaction(buffs[i], this, ref u);
                        if (buffs[i].buff_data.reaction_expires)
                        {
                            RemoveBuff(i); i--;
                        }
                    }
                }
                // If this enemy is dead, control falls out of this branch to the final return
                // false, so no damage is dealt.
                if (!dead)
                {
                    // A non-Hittable other side takes no damage, but the contact is still ignored.
                    Hittable h=b.Body.UserData as Hittable;
                    // The collision attack does the contact damage; the return value of false means
                    // no physical push happens.
                    if (h != null) { collision_attack_funtion(b); }
                    return false;
                }
            }
            else if (b.Body.CollisionCategories == Category.Cat2 && body.CollisionCategories == Category.Cat2) { return false; }
            else if (b.Body.CollisionCategories == Category.Cat3) // Bullet hits an enemy.
            {
                if ((b.Body.UserData as Bullet).shooter_category == Category.Cat4) { return false; } // spherule friendly fire
                // Bullets from any other shooter keep the contact, so they strike this enemy.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces bm with a fresh manager holding one behavior and one icebolt spell.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            bm.AddSpell(new Spell_Icebolt(this, false, -1), 1f, 0f, 10f);
            bm.behaviors[behavior_Wander].title = "Chase";
            // Preferred distance is 0, and the heading is rechecked on every step rather than on a
            // cooldown like the Arcane Imp's .2.
            bm.behaviors[behavior_Wander].preferred_distance = 0;
            bm.behaviors[behavior_Wander].direction_check_every_step = true;
        }
        public override void LoadChampionBehaviors()
        {
        }
        public override void InitDropTable()
        {
            // Clears first, so repeated calls rebuild the table instead of appending to it.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // Champions get four entries on top of the three base ones, including a combiner
            // entry.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
