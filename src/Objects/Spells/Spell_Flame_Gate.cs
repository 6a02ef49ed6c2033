/*
 * Casts a delayed ring of fire. Shoot queues on a Script two buff placers per step for 17 steps
 * around the owner's position at cast time, then one blast at that position after the ring is
 * laid. The blast hits every potential victim within radius of that original center, then moves
 * the owner to a random room point and blasts there as well. Both lambdas capture cast_data and
 * the center passed as data, so later moves of the owner do not shift the ring or the first blast.
 */
using Microsoft.Xna.Framework;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Flame_Gate : Spell
    {
        /// <summary>
        /// Serves as both the ring radius and the blast radius; the explosion particle scale is
        /// radius / 3 = 2.
        /// </summary>
        float radius = 6f;
        public Spell_Flame_Gate(Updatable owner, bool setup, int unique_id_override)
            : base(407, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/combustion_zone_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/combustion_zone_explode");
            s_explode_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/combustion_zone_puddle", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/combustion_zone_explosion");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Checked after CheckReadyAndApplybuffs, so a caster with no body passes the ready
            // check but spawns nothing and returns 0.
            if (owner == null || owner.body == null)
                return 0;
            Vector2 center = owner.body.Position;
            float time = 2.5f;
            // 2.5 / 16 = 0.15625 between ring steps, so step 16 lands at exactly 2.5.
            float increment = time / 16f;
            // Non-player casters get 0.66 extra before the blast: 2.5 for a player, 3.16
            // otherwise.
            float addition = (owner.updatable_type == UpdatableType.Player ? 0 : .66f);

            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction sf_puddle = (time_g, data) =>
            {
                // data is the ring point passed to AddFunction, unboxed back to a Vector2.
                Spell_Flame_Gate_BuffPlacer bp = new Spell_Flame_Gate_BuffPlacer(this, (Vector2)data, -1, cast_data);
                bp.FinalizeSetup();
                screen_source.objects.Add(bp);
            };
            ScriptFunction sf_shoot = (time_g, data) =>
            {
                Vector2 loc = (Vector2)data;
                // This bullet is finalized but never added to a list here; its StandardAOEHit
                // serves as the hit callback for both blasts below.
                Spell_Flame_Gate_Bullet sfgb = new Spell_Flame_Gate_Bullet(this, -1, cast_data);
                sfgb.FinalizeSetup();
                screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(loc), radius / 3f);
                screen_source.PlaySEMSoundEffect(loc, s_explode, s_explode_volume, s_explode_cooldown);
                // Uses loc, the center captured at cast time, not the owner's current position.
                UberLibrary.uber_Misc.AOEHit(screen_source, this, loc, radius, sfgb.StandardAOEHit, GetPotentialAllVictimTypes());
                if (owner != null && owner.body != null)
                {
                    //Origin relocation
                    owner.body.Position = screen_source.current_room.RandomPointInRoom(1f);
                    // The second blast centers on the owner's new random position, with the same
                    // radius and victim types.
                    UberLibrary.uber_Misc.AOEHit(screen_source, this, owner.body.Position, radius, sfgb.StandardAOEHit, GetPotentialAllVictimTypes());
                    screen_source.TriggerPEMParticle(particle_explosion, owner.MyPositionInPixels, radius / 3f);
                }
            };

            Script script = new Script();
            for (int i = 0; i <= 16; i++)
            {
                // The angle is computed in integer arithmetic before becoming a float, so i = 3
                // gives 270 / 16 = 16 rather than 16.875; angles run from 0 to 90 over the 17
                // steps.
                float rot = i * 90 / 16;
                script.AddFunction(sf_puddle, increment * i, UberLibrary.uber_Misc.RotateAboutOrigin(center + UberLibrary.uber_Misc.GetDirectionVectorFromDegrees(rot) * radius, center, rot), false);
                // The second placer of each step starts from the same point but is rotated by rot
                // + 180 instead of rot.
                script.AddFunction(sf_puddle, increment * i, UberLibrary.uber_Misc.RotateAboutOrigin(center + UberLibrary.uber_Misc.GetDirectionVectorFromDegrees(rot) * radius, center, rot + 180), false);
            }
            script.AddFunction(sf_shoot, addition + time, center, false);
            screen_source.objects.Add(script);

            // The cast sound uses cooldown 0, unlike the s_explode_cooldown used for the blast.
            screen_source.PlaySEMSoundEffect(center, s_fire, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
