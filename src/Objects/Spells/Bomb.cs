/*
 * Defines six bomb-throwing spells that are near copies of one another. Setup loads each bomb's
 * sounds, texture and particle effects into fields inherited from Spell, and Shoot spawns one
 * bullet of the matching Spell_*_Bomb_Bullet type. Setup has to run before Shoot, because Shoot
 * plays the hiss sound that Setup registers. Every Shoot follows the same sequence: return 0
 * unless CheckReadyAndApplybuffs passes, aim along the owner's rotation with up to 0.2 radians of
 * random jitter either way, finalize the bullet, add it to the inherited bullets list, play the
 * hiss, and return the global cooldown.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Earth variant with spell id 416. It is the only bomb here that fills both particle_explosion
    /// and particle_explosion2.
    /// </summary>
    internal class Spell_Earth_Bomb : Spell
    {
        public Spell_Earth_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(416, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            // Shoot plays only s_fire2, so s_fire, s_explode and the particle fields set here are
            // left for other code that reads these inherited fields.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            // The cooldown is handed to PlaySEMSoundEffect together with the hiss, and every bomb
            // in this file uses the same value, 4.
            s_fire2_cooldown = 4;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/earth_bomb_explode");
            s_explode_volume = 0.4f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/earth_bomb");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/bombadier/earth_bomb_explode");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }
        public override float Shoot()
        {
            // The spell passes true. When the check fails, no bullet is spawned and 0 is returned
            // instead of the global cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            // The throw angle is the owner's rotation plus a random offset between -0.2 and 0.2;
            // for example, an owner facing 1.0 rad throws somewhere between 0.8 and 1.2 rad.
            Spell_Earth_Bomb_Bullet sp = new Spell_Earth_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            // FinalizeSetup runs before the bullet joins bullets, so it is complete by the time it
            // is in the list.
            sp.FinalizeSetup();
            bullets.Add(sp);
            // The hiss plays at the owner's position, not at the bullet's.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
    /// <summary>
    /// Fairy variant with id 417. It uses the generic explode sound at 0.15 volume and registers
    /// both a trail and an explosion particle.
    /// </summary>
    internal class Spell_Fairy_Bomb : Spell
    {
        public Spell_Fairy_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(417, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            s_fire2_cooldown = 4;
            // This is the same explode sound asset that the speed bomb uses.
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_explode");
            s_explode_volume = 0.15f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/fairy_bomb");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/divine_guidance_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Spell_Fairy_Bomb_Bullet sp = new Spell_Fairy_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
    /// <summary>
    /// Flame variant with id 418.
    /// </summary>
    internal class Spell_Flame_Bomb : Spell
    {
        public Spell_Flame_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(418, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            // The flame bomb is the only bomb that also sets a cooldown (2) on its throw sound.
            s_fire_cooldown = 2;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            s_fire2_cooldown = 4;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/flame_bomb_explode");
            s_explode_volume = 0.1f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/flame_bomb");
            // It registers only particle_trail2 and no explosion particle.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/magma_lazer");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Spell_Flame_Bomb_Bullet sp = new Spell_Flame_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
    /// <summary>
    /// Ice variant with id 419.
    /// </summary>
    internal class Spell_Ice_Bomb : Spell
    {
        public Spell_Ice_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(419, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            s_fire2_cooldown = 4;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/ice_bomb_explode");
            s_explode_volume = 0.2f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/ice_bomb");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/bombadier/ice_bomb_explode");
            // ParticleDepth.UnderObjects draws the puddle particle beneath objects rather than on
            // top.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/bombadier/ice_bomb_placer", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Spell_Ice_Bomb_Bullet sp = new Spell_Ice_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
    /// <summary>
    /// Shock variant with id 420.
    /// </summary>
    internal class Spell_Shock_Bomb : Spell
    {
        public Spell_Shock_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(420, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            s_fire2_cooldown = 4;
            // The shock bomb fills the second explosion sound slot, with cooldown 1, and leaves
            // s_explode unset. It registers no particles at all.
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_explode");
            s_explode2_volume = 0.15f;
            s_explode2_cooldown = 1;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/shock_bomb");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Spell_Shock_Bomb_Bullet sp = new Spell_Shock_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
    /// <summary>
    /// Speed variant with id 421.
    /// </summary>
    internal class Spell_Speed_Bomb : Spell
    {
        public Spell_Speed_Bomb(Updatable owner, bool setup, int unique_id_override)
            : base(421, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_throw");
            s_fire_volume = 0.2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_hiss");
            s_fire2_volume = 0.3f;
            s_fire2_cooldown = 4;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/bombadier/bomb_explode");
            s_explode_volume = 0.15f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/speed_bomb");
            // texture2 holds the mask image, which is the same asset path the physics body is
            // built from on the next line.
            texture2 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/bombadier/speed_bomb_mask");
            // The physics body is built from the mask image and stored in this spell's own body
            // field, then CleanBody runs. No other bomb here gets a body of its own.
            body = screen_source.LoadBodyFromTexture("enemies/bombadier/speed_bomb_mask", 1, 1);
            CleanBody();
            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/bombadier/speed_bomb_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Spell_Speed_Bomb_Bullet sp = new Spell_Speed_Bomb_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-.2f, .2f), -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);
            // As in every bomb, the hiss is the only sound Shoot itself plays.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire2_volume, s_fire2_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
