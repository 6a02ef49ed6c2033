using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects
{
    /// <summary>
    /// Base for levelled traits. Subclasses use BaseApply and BaseUnapply to guard against applying
    /// or removing an effect twice.
    /// </summary>
    public class Trait
    {
        public Updatable host;
        public Enums.MasterTraitList type;
        private bool applied;
        public int level;
        public RunersTrait runers_trait;

        public Trait(Updatable _host, Enums.MasterTraitList _type)
        {
            host = _host;
            type = _type;
            runers_trait = TraitLibrary.traits[(int)type];
        }

        /// <summary>
        /// Returns true only on the transition from unapplied to applied.
        /// </summary>
        protected bool BaseApply()
        {
            if (!applied)
            {
                applied = true;
                return true;
            }
            return false;
        }

        public virtual void Apply()
        {

        }

        /// <summary>
        /// Returns true only on the transition from applied to unapplied.
        /// </summary>
        protected bool BaseUnapply()
        {
            if (applied)
            {
                applied = false;
                return true;
            }
            return false;
        }

        public virtual void Unapply()
        {

        }

        public virtual string GetEffectString(int effect_level)
        {
            return "ERROR NOT OVERRIDDEN";
        }

        /// <summary>
        /// Writes what a trait keeps beyond its type and level; the save file holds it right after
        /// them. Returns true when something was written.
        /// </summary>
        public virtual bool CustomDataSave(System.IO.BinaryWriter bw)
        {
            return false;
        }

        /// <summary>
        /// Reads back what CustomDataSave wrote.
        /// </summary>
        public virtual bool CustomDataLoad(System.IO.BinaryReader br)
        {
            return false;
        }

        /// <summary>
        /// A short progress text for the HUD; empty when the trait has none.
        /// </summary>
        public virtual string GetHUDValue()
        {
            return "";
        }

        public string GetEffectString()
        {
            return GetEffectString(level);
        }

        /// <summary>
        /// The effect is removed at the old level before the level changes, then reapplied at the
        /// new level. This keeps the effects from stacking.
        /// </summary>
        public void SetLevel(int new_level)
        {
            Unapply();
            level = new_level;
            Apply();
        }

        public void IncementLevel()
        {
            SetLevel(level + 1);
        }
    }
}
