/*
 * A trait whose description shows GetXp for the given level, ten per level; Apply and Unapply
 * defer to the base trait.
 */
using System;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Trait_Quick_Learner : Trait
    {
        public Trait_Quick_Learner(Updatable host) : base(host, Utilities.Enums.MasterTraitList.QuickLearner)
        {
        }

        public override string GetEffectString(int effect_level)
        {
            return String.Format(GameText.TraitLibraryQuickLearnerDescription, GetXp(effect_level));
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
        /// Linear in the level passed in, not the trait's own level; level 3 gives 30 and level 0
        /// gives 0.
        /// </summary>
        public float GetXp(int level)
        {
            return (float)level * 10;
        }
    }
}
