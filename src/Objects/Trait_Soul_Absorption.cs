using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects
{
    /// <summary>
    /// Counts kills toward a permanent health bonus. The counter is carried across saves by the
    /// custom save and load pair below.
    /// </summary>
    class Trait_Soul_Absorption : Trait
    {
        private int enemiesKilled;
        private int enemiesToKill = 50;

        public Trait_Soul_Absorption(Updatable host) : base(host, Enums.MasterTraitList.SoulAbsorption)
        {
        }

        public override string GetEffectString(int effect_level)
        {
            // The yellow progress suffix is shown only once at least one kill has been counted.
            if (enemiesKilled <= 0)
            {
                return String.Format(GameText.TraitLibrarySoulAbsorptionDescription, enemiesToKill.ToString(), CalcHpGain(effect_level));
            }
            else
            {
                return String.Format(GameText.TraitLibrarySoulAbsorptionDescription, enemiesToKill.ToString(), CalcHpGain(effect_level)) + " " + UberLibrary.uber_Misc.ColorText(Color.Yellow, "(" + enemiesKilled.ToString() + "/" + enemiesToKill.ToString() + ")");
            }
        }

        public override void Apply()
        {
            BaseApply();
        }

        public override void Unapply()
        {
            BaseUnapply();
        }

        public int CalcHpGain(int level)
        {
            // Each threshold grants two health per trait level. For example, level 3 adds 6 to
            // both max and current health.
            return level * 2;
        }

        /// <summary>
        /// Increments the number of enemies the player has killed and checks the level up criteria.  Returns TRUE if a level up just
        /// occurred, and false if not.
        /// </summary>
        public bool IncrementEnemiesKilled()
        {
            Globals.DEBUG(enemiesKilled.ToString());

            bool level_up = false;
            this.enemiesKilled++;

            // This is an equality test, so the counter must be reset to zero here. Without the
            // reset it would run past the threshold and never grant again.
            if (enemiesKilled == enemiesToKill)
            {
                level_up = true;
                ((Player)this.host).max_hp += CalcHpGain(this.level);
                ((Player)this.host).current_hp += CalcHpGain(this.level);
                ((Player)this.host).StatAchievementCheck();
                enemiesKilled = 0;
            }

            return level_up;
        }

        //Used to save special information, after the trait's type and level.
        public override bool CustomDataSave(System.IO.BinaryWriter bw)
        {
            // Load reads exactly one Int32 back, so the writes here and the reads there must stay
            // in step.
            bw.Write(enemiesKilled);
            return true;
        }

        //Used to load special information.
        public override bool CustomDataLoad(System.IO.BinaryReader br)
        {
            // Must mirror CustomDataSave: one Int32.
            this.enemiesKilled = br.ReadInt32();
            return true;
        }

        public override string GetHUDValue()
        {
            return this.enemiesKilled.ToString() + " / " + this.enemiesToKill.ToString();
        }
    }
}
