using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Cuts across the target point from the four cardinal directions: four bullets start
    /// component 2 away from it, to its west, north, east and south, and fly through it.
    /// </summary>
    class Spell_CardinalTransection : Spell
    {
        public Spell_CardinalTransection(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.CardinalTransection, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Vector2 target = GetMousePositionMeters();
            float distance = GetComponent(this, 2);
            // One cast data for all four, so they share the values of this cast.
            SpellCastData cast_data = CreateSpellCastData();

            for (int i = 0; i < 4; i++)
            {
                float angle = i * MathHelper.PiOver2;
                Vector2 start = target - uber_Misc.GetDirectionVectorFromRadians(angle) * distance;

                Spell_CardinalTransection_Bullet bullet = new Spell_CardinalTransection_Bullet(this, angle, start, -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
