/*
 * A spell that fires a spread of eight crystal shard bullets at once. Setup registers the fire,
 * explode and bounce sounds and the explosion particle, and it loads the four shard textures.
 * Shoot must follow Setup, because each bullet is handed one of those textures. Shoot builds each
 * bullet, finalizes it, adds it to the spell's bullets list, plays one fire sound and returns 0.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Crystal_Shards : Spell
    {
        /// <summary>
        /// Loaded in Setup from four machine part images; they are null until then.
        /// </summary>
        public Texture2D orb_texture1;
        public Texture2D orb_texture2;
        public Texture2D orb_texture3;
        public Texture2D orb_texture4;
        /// <summary>
        /// Passes the AncientLaboratoryCrystalShards master list index to the base; setup and id
        /// handling are left to Spell.
        /// </summary>
        public Spell_Ancient_Laboratory_Crystal_Shards(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.AncientLaboratoryCrystalShards, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_explode");
            s_explode_volume = 0.1f;
            // Explode and bounce sounds use a cooldown of 1, while s_fire keeps whatever cooldown
            // it already has.
            s_explode_cooldown = 1;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_shards_bounce");
            s_fire2_volume = 0.03f;
            s_fire2_cooldown = 1;

            // Loaded straight from the content manager, unlike the sounds and particle, which are
            // registered with the screen.
            orb_texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/shockboss3/machine_part_texture1");
            orb_texture2 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/shockboss3/machine_part_texture2");
            orb_texture3 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/shockboss3/machine_part_texture3");
            orb_texture4 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/shockboss3/machine_part_texture4");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/shockboss3/machine_part_explosion");
        }

        /// <summary>
        /// Fires without calling CheckReadyAndApplybuffs and returns 0f as its result.
        /// </summary>
        public override float Shoot()
        {
            Spell_Ancient_Laboratory_Crystal_Shards_Bullet bullet1;

            // Each shard aims at the owner's rotation plus a random offset between -PiOver4/2 and
            // PiOver4/2, about ±0.39 radians (±22.5 degrees); with rotation 0, a shard may fly
            // anywhere from -0.39 to 0.39.
            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture1, -1, null);
            // FinalizeSetup runs before the bullet joins the list, the same order used for every
            // shard.
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture2, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture3, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);



            // Shards five to eight all reuse orb_texture4, so that texture appears on five of the
            // eight bullets.
            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            bullet1 = new Spell_Ancient_Laboratory_Crystal_Shards_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-MathHelper.PiOver4 / 2, MathHelper.PiOver4 / 2), orb_texture4, -1, null);
            bullet1.FinalizeSetup();
            bullets.Add(bullet1);

            // One fire sound per volley, played at the owner's position after all eight bullets
            // exist.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return 0f;
        }
    }
}
