/*
 * Defines a spell that fires one brittle-boulder bullet along the owner's facing once the ready
 * check passes. Setup registers the sounds, the shard texture and three particle effects, which
 * the spell keeps in its fields. Shoot returns the global cooldown, or 0 when nothing was fired.
 */
namespace Runers.Objects.Spells
{
    using Krypton.Lights;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Runers.Objects;
    using Runers.Objects.Buffs;
    using Runers.Utilities;

    internal class Spell_BrittleBoulder : Spell
    {
        public Spell_BrittleBoulder(Updatable owner, bool setup, int unique_id_override) : base(190, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            // The same break sound is used for both fire and explode, at different volumes.
            this.s_fire = base.screen_source.RegisterSEMSoundEffect("sfx/spells/brittle_boulder_break");
            this.s_fire_volume = 0.13f;
            this.s_explode = base.screen_source.RegisterSEMSoundEffect("sfx/spells/brittle_boulder_break");
            this.s_explode_volume = 0.1f;
            this.texture1 = base.screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/brittle_boulder_shard");
            // This trail is drawn beneath objects.
            this.particle_trail = base.screen_source.RegisterPEMParticle("particles/xml/brittle_boulder_bullet_trail", Runers.ScreenSystem.ParticleDepth.UnderObjects);
            this.particle_explosion = base.screen_source.RegisterPEMParticle("particles/xml/brittle_boulder_bullet_explode");
            this.particle_trail2 = base.screen_source.RegisterPEMParticle("particles/xml/brittle_boulder_shard_trail");
        }

        public override float Shoot()
        {
            // When the spell is not ready, no bullet is created and 0 is returned.
            if (!base.CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            Spell_BrittleBoulder_Bullet item = new Spell_BrittleBoulder_Bullet(this, base.owner.body.Rotation, -1, null);
            // FinalizeSetup runs on the new bullet before it joins the spell's bullet list.
            item.FinalizeSetup();
            this.bullets.Add(item);
            return base.GetCurrentGlobalCooldown();
        }
    }
}
