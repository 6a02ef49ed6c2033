/*
 * Bullet of type 316 aimed at a target point. It stores its start point and the distance to the
 * target, and its duration is set to int.MaxValue so that distance decides when it ends. Each
 * update resizes its trail particle, and once it has travelled past the target distance it
 * triggers an explosion and marks itself. On the next update Die is called, which places a magma
 * bomb buff placer at the bullet's last position.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Magma_Bomb_Bullet : Bullet
    {
        float distance_to_hit;
        bool expire_me = false;
        Vector2 origin = Vector2.Zero;


        public Spell_Magma_Bomb_Bullet(Spell source, Vector2 target, int unique_id_override, SpellCastData cast_data)
            : base(316, unique_id_override, source, cast_data)
        {
            // Category None is used for the body's collision category.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.None);
            SetBodyPosition();
            SetDirectionRotationStandard(uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(body.Position, target)));
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            distance_to_hit = Vector2.Distance(body.Position, target);
            duration = int.MaxValue;
            origin = body.Position;
        }

        public override void Die(bool expired)
        {
            // The remove_me guard means a second Die call places no second buff placer.
            if (!remove_me)
            {
                Spell_Magma_Bomb_Buff_Placer place = new Spell_Magma_Bomb_Buff_Placer(spell_source, LastPosition, -1, spell_cast_data);
                place.FinalizeSetup();
                screen_source.objects.Add(place);
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            // Dying is deferred to the update after the explosion triggers.
            if(expire_me)
            {
                Die(false);
                return;
            }
            if (fire_time == System.TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }
            float particle_mult = 1f;
            float distance_traveled = Vector2.Distance(origin, body.Position);
            // Trail size rises from 0.5x to 2x up to the midpoint, then falls back to 1x. With
            // distance_to_hit 10, travelling 2.5 gives 1.25, travelling 5 gives 2, and travelling
            // 7.5 gives 1.5.
            if(distance_traveled<=distance_to_hit/2)
            {
                particle_mult = MathHelper.Lerp(.5f,2f,distance_traveled/(distance_to_hit/2));
            }
            else
            {
                particle_mult = MathHelper.Lerp(2f, 1f, (distance_traveled-(distance_to_hit/2)) / (distance_to_hit / 2));
            }
            // These settings are written to the spell's trail emitter before each trigger. Release
            // scale is 70 times the multiplier (35 to 140), and initial opacity is 0.5 divided by
            // the multiplier, clamped to the range 0 to 1 (1 at the start, 0.25 at the midpoint).
            screen_source.GetPEMEmitter(spell_source.particle_trail2)[0].ReleaseScale.Value = 70*particle_mult;
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[0].Modifiers[0] as ProjectMercury.Modifiers.OpacityModifier).Initial = MathHelper.Clamp(.5f/particle_mult,0,1);
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels,visual_scale);
            base.Update(time);
            // body is checked again because base.Update may have removed it.
            if (!remove_me && body != null && distance_traveled > distance_to_hit)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                expire_me = true;
            }
        }
    }
}
