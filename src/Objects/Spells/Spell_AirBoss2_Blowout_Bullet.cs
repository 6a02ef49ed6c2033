using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// The Blowout blast's hit source: never fired, it only carries the blast's damage to OnHit,
    /// so it keeps neither a body nor a light.
    /// </summary>
    class Spell_AirBoss2_Blowout_Bullet : Bullet
    {
        public Spell_AirBoss2_Blowout_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(353, unique_id_override, spell_source, cast_data)
        {
            CleanLight();
        }
    }
}
