/*
 * Mine-laying spell bound to spell slot 344. Setup registers the lay, ready and explode sounds
 * plus the trail and explosion particles, and loads the trap texture. Shoot then drops one mine
 * bullet at the caster's current position and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;

using FarseerPhysics.SamplesFramework;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Elemental_Mine : Spell
    {
        /// <summary>
        /// Trap texture and ready-sound handle are public fields filled in Setup; this class itself
        /// never reads them.
        /// </summary>
        public Sprite sprite;
        public int mine_ready;
        public float mine_ready_volume;

        public Spell_Ancient_Laboratory_Elemental_Mine(Updatable owner, bool setup, int unique_id_override)
            : base(344, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            // base.Setup runs first, before the sound and particle fields are overwritten with
            // this spell's own.
            base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_mine_lay");
            s_fire_volume = .1f;
            mine_ready = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_mine_ready");
            mine_ready_volume = .3f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/entanglement_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/elemental_mine_explode");
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/elemental_mine_trap"));
        }
        public override float Shoot()
        {
            // The check is passed true. When it fails Shoot returns 0, so no global cooldown is
            // started.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The mine spawns at owner.body.Position with an id override of -1 and no cast data.
            // FinalizeSetup is called before the bullet is tracked in bullets.
            Spell_Ancient_Laboratory_Elemental_Mine_Bullet bullet = new Spell_Ancient_Laboratory_Elemental_Mine_Bullet(this, owner.body.Position, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
