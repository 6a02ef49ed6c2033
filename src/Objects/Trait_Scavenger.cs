/*
 * Defines a trait whose apply and unapply only call the base trait versions, and whose description
 * shows a percentage bonus derived from its level.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects
{
    class Trait_Scavenger : Trait
    {
        public Trait_Scavenger(Updatable host) : base(host, Enums.MasterTraitList.Scavenger)
        {
        }
        
        public override string GetEffectString(int effect_level)
        {
            return String.Format(GameText.TraitLibraryScavengerDescription, CalcExtraPercent(effect_level) * 100);
        }

        public override void Apply()
        {
            BaseApply();
        }

        public override void Unapply()
        {
            BaseUnapply();
        }

        /// <summary>
        /// Adds 0.1 per level, so level 3 gives 0.3, which the effect text multiplies by 100 before
        /// showing it.
        /// </summary>
        public float CalcExtraPercent(int traitLevel)
        {
            return traitLevel * 0.1f;
        }
    }
}
