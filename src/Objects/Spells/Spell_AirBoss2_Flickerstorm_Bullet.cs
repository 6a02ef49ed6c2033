using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// One shot of the Flickerstorm: it leaves the caster, wherever the flicker has put it, in a
    /// random direction.
    /// </summary>
    class Spell_AirBoss2_Flickerstorm_Bullet : Bullet
    {
        public Spell_AirBoss2_Flickerstorm_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(352, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(Globals.RandomFloat(MathHelper.TwoPi));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }
}
