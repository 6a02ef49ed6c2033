/*
 * An Enemy-derived summon that belongs to a player caster and is typed as a Player updatable. The
 * constructor sets its base stats and keeps the cast data. LoadContent then registers its sounds,
 * particles and animations, creates its body next to the caster, and sets up one zigzagging
 * behaviour that targets the closest hostile. Contacts with several categories are forwarded to
 * the behaviour manager. A category 4 contact kills it unless it is banished. On its first death
 * it leaves a Spirit Keeper buff placer at its position, built from the caster's first spell.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using ProjectMercury;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Summon_Ghost:Enemy
    {
        /// <summary>
        /// The owner is read twice: its body position when the body is placed, and spells[0] at
        /// death. Both must exist at those points.
        /// </summary>
        public Player owner;
        SpellCastData spell_cast_data;

        public Summon_Ghost(PhysicsGameScreen source, Player caster, int unique_id_override, SpellCastData cast_data)
            :base(source, unique_id_override)
        {
            owner = caster;

            name = "Ghost";
            unique_object_id = (int)Enums.MasterEnemyList.SummonGhost;

            base_move_speed = 20f;
            base_hp = 10f;
            base_density = 1f;
            updatable_type = UpdatableType.Player;

            body_size = .5f;

            // The cast data is kept only for the placer spawned in Die.
            spell_cast_data = cast_data;
        }

        public override void LoadContent()
        {
            // The base load runs first, before the content and body below are set up.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each facing uses seven frames that share one first coordinate, from 3 to 6 across
            // the four directions, on 35 by 35 cells at speed .13.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(3, 0), new Point(3, 1), new Point(3, 2), new Point(3, 3), new Point(3, 4), new Point(3, 5), new Point(3, 6) });
            utm.SetSpeed(texture_left, .13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(4, 0), new Point(4, 1), new Point(4, 2), new Point(4, 3), new Point(4, 4), new Point(4, 5), new Point(4, 6) });
            utm.SetSpeed(texture_up, .13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(5, 0), new Point(5, 1), new Point(5, 2), new Point(5, 3), new Point(5, 4), new Point(5, 5), new Point(5, 6) });
            utm.SetSpeed(texture_down, .13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(6, 0), new Point(6, 1), new Point(6, 2), new Point(6, 3), new Point(6, 4), new Point(6, 5), new Point(6, 6) });
            utm.SetSpeed(texture_right, .13f);

            // The hurt animation is a single frame held with a pause of 10.
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10, new Point[] { new Point(5, 7) });
            utm.SetPause(texture_hurt_down, 10);

            utm.SetStandardAnimation(texture_down);

            // These hooks pick the four-direction variants for hit textures and facing updates.
            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            // The body is created before it is positioned and categorised. It sits 0.1 units to
            // the right of the owner.
            CreateStandardBody();
            body.Position = new Vector2(owner.body.Position.X + .1f, owner.body.Position.Y);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat2;

            // max_hp is copied from current_hp, so both start at 100 before RecalculateStats runs.
            current_hp = 100f;
            max_hp = current_hp;

            RecalculateStats();

            // Only one behaviour is added, so the settings below all apply to index 0.
            bm = new BehaviorManager();
            bm.AddBehavior();
            this.bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Contacts with these categories go to the behaviour manager and return true.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat9
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat2
                || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat10)
            {
                bm.CollisionEvent(b);
                return true;
            }
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat4)
            {
                // A category 4 contact returns true either way, but kills the ghost only when it
                // is not banished.
                if (IsBanished())
                    return true;

                Die();
                return true;
            }
            // Contacts with any other category return false.
            return false;
        }

        public override void Die()
        {
            // The placer spawns only on the first death. Its position is read before base.Die
            // runs.
            if (!remove_me)
            {
                // The placer uses the owner's first spell as its source, with id -1 and the stored
                // cast data.
                Spell_Spirit_Keeper_Buff_Placer ph = new Spell_Spirit_Keeper_Buff_Placer(owner.spells[0],body.Position,-1, spell_cast_data);
                ph.FinalizeSetup();
                screen_source.objects.Add(ph);
            }
            base.Die();
        }
    }
}
