/*
 * An instant area strike at a given point. The constructor plays the sound, fires the particle
 * effect there and shakes the camera if the caster is near it. FinalizeSetup then calls OnHit on
 * each target that uber_Misc.AOEHit reports within radius 5.5 and draws a brown circle of that
 * radius.
 */
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Rumble_Bullet : Bullet
    {
        Vector2 location;
        float radius = 5.5f;

        public Spell_Rumble_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(325, unique_id_override, source, cast_data)
        {
            location = position;
            screen_source.PlaySEMSoundEffect(location, this.spell_source.s_fire,this.spell_source.s_fire_volume,this.spell_source.s_fire_cooldown);
            // The particle effect takes display units while location is in simulation units, hence
            // the conversion.
            screen_source.TriggerPEMParticle(this.spell_source.particle_trail, ConvertUnits.ToDisplayUnits(location));
            // Distance from the caster to the camera in simulation units. Shake strength falls
            // linearly from 5 at zero distance to 0 at 15, so a distance of 6 gives 3.
            float dist = Vector2.Distance(spell_source.owner.body.Position, ConvertUnits.ToSimUnits(screen_source.Camera.GetPosition()));
            if(dist < 15)
            {
                screen_source.TriggerCameraShake(MathHelper.Lerp(5, 0, dist/15), 0.5f, true);
            }
            
        }

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
            uber_Misc.AOEHit(screen_source, this, location, radius, RumbleAOEHit, GetPotentialEntityVictimTypes());
            LightningDrawer l = new LightningDrawer(screen_source);
            l.AddCircle(location, radius, 2, Color.Brown, 110, 6);
            screen_source.objects.Add(l);
        }

        public void RumbleAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);
        }

    }
}
