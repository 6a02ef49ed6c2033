/*
 * Holds spell setup for the third mind boss: a buff duration constant and LoadSpellData, which the
 * handler's constructor calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

using Vector2 = Microsoft.Xna.Framework.Vector2;
using uber_Misc = UberLibrary.uber_Misc;
using uber_Texture = UberLibrary.uber_Texture;

namespace Runers.Objects.Spells
{
    //used to setup data for this spells bullets/buffs/spell
    class Enemy_MindBoss3_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.110f;

        /// <summary>
        /// The body is empty, so the call sets no data.
        /// </summary>
        public static void LoadSpellData()
        {
        }
    }
}
