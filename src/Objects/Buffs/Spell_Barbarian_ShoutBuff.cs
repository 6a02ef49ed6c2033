/*
 * Builds a buff from entry 12 of MasterSpellObject.master_buff_list and keeps a reference to the
 * given source.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Krypton.Lights;

using Runers.Utilities;
using Runers.Objects.Spells;



namespace Runers.Objects.Buffs
{
    class Spell_Barbarian_ShoutBuff : Buff
    {
        public Spell_Barbarian_ShoutBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[12];
            // The source type is set to Bullet whatever kind of Updatable is passed in.
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
    }

}
