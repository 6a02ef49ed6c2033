/*
 * Defines a bullet that splits when it expires. The constructor builds the body and reads the
 * bonus split count from spell component 2, and damage comes from component 1. On an expired
 * death, a bullet with splits_remaining above zero spawns two children at random angles on
 * opposite sides of its heading, each with one fewer split. Once that count reaches zero, each
 * bullet spawns a single child that uses up one bonus split. Deaths that are not expiries spawn
 * nothing.
 */
#region Using Statements

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Krypton;
using Krypton.Lights;

using UberLibrary;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
#endregion

namespace Runers.Objects.Spells
{
    class Spell_Dark_Parasite_Bullet : Bullet
    {
        /// <summary>
        /// Generations of two-way splitting left; once it is zero or below, only single bonus
        /// children are spawned.
        /// </summary>
        public int splits_remaining = 4;
        /// <summary>
        /// Overwritten in the constructor from component 2, rounded.
        /// </summary>
        private int bonus_splits = 1;

        /// <summary>
        /// You MUST use FinalizeSetup after this!
        /// </summary>
        public Spell_Dark_Parasite_Bullet(Spell spell_source, Vector2 pos, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(357, unique_id_override, spell_source, cast_data)
        {
            // Body is created at pos in Cat3, so the children start where the parent died.
            CreateStandardBodyExt(Category.Cat3, pos);
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Force is deferred to FinalizeSetup, so callers can set damage and split counts
            // before the bullet launches.
            apply_force_when_finalized = true;
            bonus_splits = uber_Misc.Round(GetComponent(spell_source, 2));
        }

        /// <summary>
        /// Damage is component 1 times the cast's base damage modifier.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override void Die(bool expired)
        {
            // Guard so that a bullet already removed cannot split a second time.
            if (remove_me)
                return;

            if (expired)
            {
                // Example with splits_remaining 4 and bonus_splits 1: each generation doubles,
                // giving 2, 4, 8 and then 16 bullets at 0, and each of these spawns one child at
                // -1 with bonus 0, which spawns nothing.
                if (bonus_splits > 0 || splits_remaining > 0)
                {
                    Spell_Dark_Parasite_Bullet b = new Spell_Dark_Parasite_Bullet(spell_source, body.Position, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0, 180)), -1, spell_cast_data);
                    b.damage = damage;
                    b.splits_remaining = splits_remaining - 1; //can be -1
                    // Bonus splits only start to decrease after the two-way splits are spent.
                    b.bonus_splits = splits_remaining <= 0 ? bonus_splits - 1 : bonus_splits; //iff on last splits_remaining always subtract!
                    b.body.Position = body.Position;
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                    // The second child, on the opposite side, is only created during the two-way
                    // phase.
                    if (splits_remaining > 0)
                    {
                        b = new Spell_Dark_Parasite_Bullet(spell_source, body.Position, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-180, 0)), -1, spell_cast_data);
                        b.damage = damage;
                        b.splits_remaining = splits_remaining - 1; //can be -1
                        b.bonus_splits = bonus_splits;
                        b.FinalizeSetup();
                        spell_source.bullets.Add(b);
                    }
                }
            }
            // Base Die runs last, because spawning reads body.Position and direction from this
            // bullet.
            base.Die(expired);
        }
    }
}
