/*
 * Bullet state with id 4 that holds a percent threshold and a percent of bonus damage for the cull
 * effect.
 */
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Buffs
{
    class Spell_Cull_State : BulletState
    {
        public float percent_threshold;
        public float percent_bonus_damage;

        public Spell_Cull_State()
        {
            this.unique_object_id = 4;
        }
    }
}
