using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>This spell is the fourth paladin's spell, "Last Chance". It does
    /// two things: 1) it explodes the fourth paladin and does large damage in
    /// a radius, and 2) it tells the boss handler function that the last paladin is dead
    /// enabling victory</summary>
    class Spell_FallenPaladins_LastChance : Spell
    {
        /// <summary>
        /// Set on the first shoot, so that Update cannot report an explosion before anything has
        /// been fired.
        /// </summary>
        private bool shot;
        /// <summary>
        /// This must be assigned before Update runs with shot set, or SpellExploded will be called
        /// on null.
        /// </summary>
        public Enemy_FallenPaladins_Handler handler;

        public Spell_FallenPaladins_LastChance(Updatable owner, bool setup, int unique_id_override) : base(387, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/lightboss2/fourth_paladin_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/lightboss2/fourth_paladin_explode");
            s_explode_volume = .2f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/soul_breach_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/lightboss2/paladin_fourth_explode");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Once the fired bullet is gone, the handler is notified on every later Update because
            // shot is never reset.
            if (bullets.Count == 0 && shot)
                handler.SpellExploded();
        }

        /// <summary>
        /// Fires from origin toward target. It skips CheckReadyAndApplybuffs and returns no
        /// cooldown.
        /// </summary>
        public float shoot(Vector2 origin, Vector2 target)
        {
            Spell_FallenPaladins_LastChance_Bullet bullet = new Spell_FallenPaladins_LastChance_Bullet(this, origin, target, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            shot = true;
            return 0;
        } 
    }
}
