/*
 * Cat11 bullet whose CollisionEvent always returns false. On touching an opposing body (a Cat2
 * shooter hitting Cat4, or Cat4 hitting Cat2) it calls that body's OnHit. On success it draws a
 * lightning beam from the bullet to the target and plays the spell's s_explode2 sound. Damage uses
 * component 1 of the spell, and lifetime scales the spell's bullet duration by component 0.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_WhiteLightning_Bullet : Bullet
    {
        public Spell_WhiteLightning_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(187, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            SetDirectionRotationStandard(direction_radians);
            SetBodyPosition();
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: component 1 of 5 with modifier 2 gives 10.
            return GetComponent(spell_source, 1) * this.spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Example: component 0 of 0.5 and a spell bullet duration of 2 give 1.
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Once the bullet is marked for removal it ignores further contacts.
            if (remove_me)
                return false;

            // Only these two pairings count as hostile; bodies in any other category get no OnHit.
            if ((this.shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) ||
            (this.shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2))
            {
                Updatable other = (Updatable)b.Body.UserData;

                // The position is captured before OnHit so the beam and sound use where the target
                // stood when struck.
                Vector2 temp_position = other.body.Position;

                if (other.OnHit(this))
                {
                    // A zero position skips the beam, but the sound below still plays.
                    if (temp_position != Vector2.Zero)
                    {
                        LightningDrawer drawthing = new LightningDrawer(screen_source, true, true);
                        drawthing.AddBeam(body.Position, temp_position, 5f, 3f, 2, Color.White, 255, 30);
                        drawthing.AddBeam(body.Position, temp_position, 5f, 2f, 1, Color.White, 205, 30);
                        screen_source.objects.Add(drawthing);
                    }

                    screen_source.PlaySEMSoundEffect(temp_position, spell_source.s_explode2, spell_source.s_explode_volume);
                }
            }

            // Returning false cancels the physical contact in every case, hit or not.
            return false;
        }
    }
}
