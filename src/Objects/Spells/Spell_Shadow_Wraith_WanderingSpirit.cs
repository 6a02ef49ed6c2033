/*
 * Casts Wandering Spirit at the cursor. Shoot spawns a bullet for the mouse position in meters,
 * then adds that same point to the path of every bullet this spell still holds, so earlier spirits
 * get it as well as the new one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_WanderingSpirit : Spell
    {
        #region Setup

        public Spell_Shadow_Wraith_WanderingSpirit(Updatable owner, bool setup, int unique_id_override)
              : base(408, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wandering_spirit_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wandering_spirit_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wandering_spirit_trail", ParticleDepth.UnderObjects);
        }

        #endregion

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }

            Vector2 position = GetMousePositionMeters();

            Spell_Shadow_Wraith_WanderingSpirit_Bullet bullet;
            // The bullet gets a null cast_data, unlike spells that build one with
            // CreateSpellCastData.
            bullet = new Spell_Shadow_Wraith_WanderingSpirit_Bullet(this, position, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            // The loop covers every bullet still in the list, including ones from earlier casts,
            // with the same third argument 1 for each.
            foreach (Bullet myBullet in bullets)
            {
                myBullet.AddPathPoint(position.X, position.Y, 1);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
