/*
 * Defines a bullet that splits when it expires. Each split spawns one child at a random angle on
 * one side of its heading, plus a second child on the other side while splits_remaining is above
 * zero. Once the normal splits run out, bonus splits keep a single chain going until they reach
 * zero. Children share the parent's damage and cast data and are added to the spell's bullets
 * list.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Parasite_Bullet : Bullet
    {
        /// <summary>
        /// The starting count for normal splits; each child gets one less, and the count can go
        /// below zero.
        /// </summary>
        public int splits_remaining = 4;
        /// <summary>
        /// The initializer is replaced in the constructor by the rounded component 2.
        /// </summary>
        int bonus_splits = 1;

        public Spell_Parasite_Bullet(Spell spell_source, Vector2 pos, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(90, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBodyExt(Category.Cat3, pos);
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            bonus_splits = uber_Misc.Round(GetComponent(spell_source, 2));
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
        public override void Die(bool expired)
        {
            // The remove_me check stops a bullet from splitting twice when Die is called more than
            // once.
            if (remove_me)
                return;

            // Only expiry splits; a death from any other cause goes straight to base.Die.
            if (expired)
            {
                if (bonus_splits > 0 || splits_remaining > 0)
                {
                    // The first child's heading is the parent's heading plus 0 to 180 degrees.
                    Spell_Parasite_Bullet a = new Spell_Parasite_Bullet(spell_source, body.Position, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0,180)), -1, spell_cast_data);
                    a.damage = damage;
                    a.splits_remaining = splits_remaining-1;
                    // Bonus splits are spent only once normal splits are exhausted. For example,
                    // with 4 splits and 1 bonus, and every bullet expiring, 16 bullets reach 0
                    // splits, each makes one child with -1 splits and 0 bonus, and those make
                    // none.
                    a.bonus_splits = (splits_remaining <= 0) ? (bonus_splits - 1) : (bonus_splits);
                    a.body.Position = this.body.Position;
                    a.FinalizeSetup();
                    spell_source.bullets.Add(a);


                    if (splits_remaining > 0)
                    {
                        // The second child is turned 0 to 180 degrees the other way and keeps the
                        // full bonus_splits.
                        a = new Spell_Parasite_Bullet(spell_source, body.Position, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-180, 0)), -1, spell_cast_data);
                        a.damage = damage;
                        a.splits_remaining = splits_remaining - 1;
                        a.bonus_splits = bonus_splits;
                        a.FinalizeSetup();
                        spell_source.bullets.Add(a);
                    }
                }
            }

            base.Die(expired);
        }
    }
}
