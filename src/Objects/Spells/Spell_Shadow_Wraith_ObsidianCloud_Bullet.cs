/*
 * A bullet that passes its master list index, id override, spell and cast data to the base Bullet
 * and adds no body, position or direction of its own.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_ObsidianCloud_Bullet : Bullet
    {
        public Spell_Shadow_Wraith_ObsidianCloud_Bullet(Spell spell_source,
                                                        int unique_id_override,
                                                        SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ShadowWraithObsidianCloudBullet, unique_id_override, spell_source, cast_data)
        {
        }
    }
}
