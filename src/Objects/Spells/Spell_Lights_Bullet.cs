using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using System.ComponentModel;

using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Lights_Bullet : Bullet
    {
        public Spell_Lights_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(62, unique_id_override, source, cast_data)
        {
            this.CreateStandardBodyExt(Category.Cat3, position);

            screen_source.TriggerPEMParticle(this.spell_source.particle_trail2, this.MyPositionInPixels);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }
    }
}
