/*
 * Implements a summoning spell. Each successful cast creates two Summon_Ghost objects that share
 * one SpellCastData, registers them with the owning Player's summons and the screen's object list,
 * and returns the global cooldown.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Spirit_Keeper : Spell
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Spirit_Keeper(Updatable owner, bool setup, int unique_id_override) : base(15, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/spirit_keeper_ghost_explosion", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }
            SpellCastData cast_data = CreateSpellCastData();
            Summon_Ghost ghost1 = new Summon_Ghost(screen_source, owner as Player, -1, cast_data);
            Summon_Ghost ghost2 = new Summon_Ghost(screen_source, owner as Player, -1, cast_data);
            // Content is loaded before the body is touched below. Each ghost is then positioned,
            // finalized and activated before it is added to the screen's objects.
            ghost1.LoadContent();
            ghost2.LoadContent();
            (owner as Player).summons.Add(ghost1);
            (owner as Player).summons.Add(ghost2);
            // The ghosts start 0.3 units to the right and left of the owner at the same Y; for
            // example, an owner at (4,2) gives (4.3,2) and (3.7,2).
            ghost1.body.Position = new Vector2(owner.body.Position.X + 0.3f, owner.body.Position.Y);
            ghost2.body.Position = new Vector2(owner.body.Position.X - 0.3f, owner.body.Position.Y);
            ghost1.FinalizeSetup();
            ghost2.FinalizeSetup();
            ghost1.Activate();
            ghost2.Activate();
            // Adding the ghosts to screen_source.objects comes last, after both are fully set up.
            screen_source.objects.Add(ghost1);
            screen_source.objects.Add(ghost2);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
