/*
 * Implements a spell that fires no projectile. Setup registers its fire and explode sounds and
 * puts a Spell_Barbarian_Buff on the caster-applied list. Shoot only lets CheckReadyAndApplybuffs
 * decide whether the cast happens and apply those buffs.
 */
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Barbarian : Spell
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Barbarian(Updatable owner, bool setup, int unique_id_override) : base(25, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            // The caster buff is added only while BuffsNotSetup returns true, so the list is
            // filled only when that check says it has not been set up yet.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Runers.Objects.Buffs.Spell_Barbarian_Buff(this));
            }
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                // A return of 0 means no cast took place; a successful cast returns the global
                // cooldown instead.
                return 0;
            }
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
