/*
 * Registers one debuff in the master buff list under id 357. It deals 3.5 damage over time across
 * a 1.0 dot duration, lasts for BUFFPLACER_BUFF_DURATION and is marked as coming from a placer.
 * LoadSpellData must run before anything reads entry 357.
 */
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_FireBoss1_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        public static void LoadSpellData()
        {
            BuffData buff;

            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.dot_damage = 3.5f;
            buff.dot_duration = 1.0f;
            buff.buff_duration = BUFFPLACER_BUFF_DURATION;
            buff.from_placer = true;
            buff.unique_object_id = 357;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
        }
    }
}
