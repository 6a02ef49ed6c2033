/*
 * A trait that computes two amounts per level, 15 per level in the doubleComb case and 50
 * otherwise, and fills its description with both. CalcXp uses the trait's current level, while
 * CalcXpPreview takes a proposed level, so the description can show values for a level not yet
 * held.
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
    class Trait_Tinkerer : Trait
    {
        public Trait_Tinkerer(Updatable host) : base(host, Utilities.Enums.MasterTraitList.Tinkerer)
        {
        }

        public override string GetEffectString(int effect_level)
        {
            // The doubleComb amount is the first format argument and the other is the second; at
            // level 2 they read "30" and "100".
            return String.Format(GameText.TraitLibraryTinkererDescription, CalcXpPreview(true, effect_level).ToString(), CalcXpPreview(false, effect_level).ToString());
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
        /// Plain integer multiplication; level 0 gives 0 in both cases.
        /// </summary>
        public int CalcXp(bool doubleComb)
        {
            int xp = 0;
            if (doubleComb)
            {
                xp = level * 15;
            }
            else
            {
                xp = level * 50;
            }

            return xp;
        }

        public int CalcXpPreview(bool doubleComb, int proposedLevel)
        {
            int xp = 0;
            if (doubleComb)
            {
                xp = proposedLevel * 15;
            }
            else
            {
                xp = proposedLevel * 50;
            }

            return xp;
        }
    }
}
