/*
 * A buff that takes its data from one fixed master buff list entry and keeps a reference to the
 * spell that created it. Its source_type is not set here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Renderers;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs{
    class Spell_Cultist_Khanesh_Buff : Buff{
       

        public Spell_Cultist_Khanesh_Buff(Spell source){
            buff_data = MasterSpellObject.master_buff_list[10];            
            this.source = source;
        }        
    }
}
