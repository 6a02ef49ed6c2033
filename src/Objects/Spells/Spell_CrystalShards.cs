/*
 * Each cast fires four shard bullets at once, each with its own texture and its own random angle
 * near the owner's facing, and plays the fire sound a single time. Setup has to run before Shoot,
 * because Shoot passes the textures that Setup loads into the shard bullets. Setup also registers
 * an explode sound and a quieter bounce sound with a cooldown, both stored on the spell for its
 * bullets to use. The reported cooldown comes from component 2, scaled by the owner's cooldown
 * factor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_CrystalShards : Spell
    {
        /// <summary>
        /// The four shard textures stay null until Setup loads them, and each one is handed to a
        /// different bullet in Shoot.
        /// </summary>
        public Texture2D orb_texture1;
        public Texture2D orb_texture2;
        public Texture2D orb_texture3;
        public Texture2D orb_texture4;

        public Spell_CrystalShards(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.CrystalShards, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_explode");
            s_explode_volume = .1f;
            // The explode sound gets a cooldown of 1, so several shards exploding close together
            // in time are throttled by the sound system.
            s_explode_cooldown = 1;

            // The second fire sound is the bounce. At 0.03 volume it is the quietest sound this
            // spell registers.
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_bounce");
            s_fire2_volume = .03f;
            s_fire2_cooldown = 1;

            orb_texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_shard_texture1");
            orb_texture2 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_shard_texture2");
            orb_texture3 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_shard_texture3");
            orb_texture4 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_shard_texture4");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/crystal_sphere_explode");
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // PiOver4 / 2 is π/8, or 22.5 degrees. Each shard therefore leaves at an independent
            // random angle up to 22.5 degrees either side of the owner's rotation, so the four
            // shards spread unevenly from one cast to the next.
            Spell_CrystalShards_Bullet bullet_source = new Spell_CrystalShards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture1, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);
            bullet_source = new Spell_CrystalShards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture2, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);
            bullet_source = new Spell_CrystalShards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture3, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);
            bullet_source = new Spell_CrystalShards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet_source.FinalizeSetup();
            bullets.Add(bullet_source);

            // The fire sound plays once per cast, after all four bullets exist, rather than once
            // per shard.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown() //at the cast
        {
            // The cooldown is component 2 times the owner's cooldown factor, or component 2 alone
            // when there is no owner. For example, 2 with a factor of 0.8 gives 1.6.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown()); ;
        }
    }
}
