/*
 * Spell that registers shoot and explode sounds and loads an orb texture and a shard texture in
 * Setup. Each successful Shoot fires one Spell_Dark_Crystal_Bullet along the owner's body rotation
 * and returns the global cooldown.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Dark_Crystal : Spell
    {
        public Spell_Dark_Crystal(Updatable owner, bool setup, int unique_id_override)
            : base(53, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire =
                screen_source.RegisterSEMSoundEffect("sfx/spells/dark_crystal_shoot");
            s_fire_volume = 0.1f;
            s_explode =
                screen_source.RegisterSEMSoundEffect("sfx/spells/dark_crystal_explode");
            s_explode_volume = 0.2f;
            // The order matters: texture1 holds the orb image and texture2 the shard image.
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dark_crystal_orb");
            texture2 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dark_crystal_shard");
        }

        public override float Shoot()
        {
            // When the spell is not ready, it returns 0 and fires nothing.
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0;
            }

            Spell_Dark_Crystal_Bullet temp_bullet =
                new Spell_Dark_Crystal_Bullet(this, owner.body.Rotation, -1, null);
            temp_bullet.FinalizeSetup();
            // The bullet is finalized before it is tracked in bullets, the same order the other
            // spells use.
            bullets.Add(temp_bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
