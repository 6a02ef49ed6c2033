/*
 * Bullet whose aim comes from its direction vector when setup is finalized, not at construction.
 * Its speed is component 1 and its size is component 2, scaled by the cast's speed and size.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ReactivePillar_Bullet : Bullet
    {
        public Spell_ReactivePillar_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(97, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void FinalizeSetup()
        {
            // Direction must be set before FinalizeSetup is called; the rotation is fixed before
            // base setup runs.
            SetDirectionRotationStandard(UberLibrary.uber_Misc.GetRadiansFromVector(direction));
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletSpeed()
        {
            // E.g. component 1 of 5 with a cast speed of 1.2 gives 6.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }
    }
}
