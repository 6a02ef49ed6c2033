/*
 * Defines a Buff whose constructor takes its data from entry 250 of
 * MasterSpellObject.master_buff_list and records the given Updatable as its source, tagged as a
 * buff placer.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;



namespace Runers.Objects.Buffs
{
    class Spell_SpeedBoss1_TimeBubble_BulletBuff : Buff
    {
        public Spell_SpeedBoss1_TimeBubble_BulletBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[250];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
