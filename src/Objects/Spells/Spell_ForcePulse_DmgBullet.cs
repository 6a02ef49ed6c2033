/*
 * A bullet type for the force pulse spell that adds nothing beyond the base bullet setup.
 */
namespace Runers.Objects.Spells
{
    class Spell_ForcePulse_DmgBullet : Bullet
    {
        public Spell_ForcePulse_DmgBullet(Spell source,int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ForcePulseDmgBullet,unique_id_override,source, cast_data)
        {
          
        }
    }
}
