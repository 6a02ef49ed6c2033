/*
 * Resolves a stomp at a fixed point as an area hit instead of a moving projectile. The constructor
 * plays the fire sound and trail particle at that point and reads the radius and bias from spell
 * components. FinalizeSetup must follow construction: it shakes the camera, runs the area hit with
 * CustomAOEHit as the per-target callback, and adds a brown circle drawer to the screen's objects
 * for the visual. Each target that accepts the hit gets two independent rolls, one for a push away
 * from the centre and one for a daze buff.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.Framework;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Seismic_Stomp_Bullet : Bullet
    {
        Vector2 location;

        public Spell_Seismic_Stomp_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(189, unique_id_override, source,cast_data)
        {
            this.location = position;

            this.screen_source.PlaySEMSoundEffect(this.location, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(this.location));

            this.radius = GetComponent(spell_source,0);
            this.bias = GetComponent(spell_source, 3);
        }

        /// <summary>
        /// Scales spell component 2 by the spell's own knockback, so the stomp's push changes
        /// whenever the spell's knockback changes.
        /// </summary>
        public override float GetCurrentKnockback()
        {
            return GetComponent(spell_source, 2) * spell_source.GetCurrentKnockback();
        }

        float bias;
        float radius = 1;

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();

            this.screen_source.TriggerCameraShake(4, .65f, true);

            uber_Misc.AOEHit(this.screen_source, this, this.location, radius, new uber_Misc.AOEFunction(CustomAOEHit), GetPotentialEntityVictimTypes());
            

            //display lightning
            Runers.Utilities.LightningDrawer temp = new Runers.Utilities.LightningDrawer(screen_source);
            temp.AddCircle(this.location, radius, 2, Color.Brown, 128, 6);
            screen_source.objects.Add(temp);
        }

        public void CustomAOEHit(Updatable source, Updatable target)
        {
            if (target.OnHit(this) && !target.remove_me && target.body != null)
            {
                // A roll passes when RandomInt(100) plus bias is above 65, so a larger bias makes
                // both the push and the daze more likely.
                if (Globals.RandomInt(100) + bias > 65)
                {
                    Vector2 d = uber_Misc.GetVectorToVector(this.location, target.body.Position);
                    target.ApplyForce(d, 500 * GetCurrentKnockback());
                }

                if (Globals.RandomInt(100) + bias > 65)
                {
                    //roll for daze
                    Spell_Seismic_Stomp_Buff b = new Spell_Seismic_Stomp_Buff(this);
                    uber_Misc.ApplyBuffSimple(target, b);
                }
            }
        }
    }
}
