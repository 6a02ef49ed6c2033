/*
 * Buff placed by a bullet (source_type Bullet), built from entry 33 of the master buff list. Each
 * full recalculation sets damage-over-time damage from component 1 and its duration from component
 * 2. Component 0 is not read here.
 */
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Spell_Miasma_Buff : Buff
    {
        public Spell_Miasma_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[33];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.dot_damage = GetComponent(1);
            this.dot_duration = GetComponent(2);
        }
    }
}
