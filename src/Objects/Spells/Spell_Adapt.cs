/*
 * Implements a spell that copies an opposing target's most recent spell. Shoot picks the opposing
 * updatable nearest the mouse and rejects targets that cannot be copied. When there is nothing to
 * copy, it strikes the target with an Adapt bullet. Otherwise it builds a fresh instance of the
 * target's last spell, gives it rune levels taken from this spell, and fires it. Setup registers
 * the sound and the two particle effects that Shoot uses.
 */
using System.Linq;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Copies a random spell from a player or enemy and attempts to cast it.
    /// </summary>
    class Spell_Adapt : Spell
    {
        #region Constructor
        /// <summary>
        /// 268 is passed to the base and is also the last_spell_shot_object_id value Shoot rejects,
        /// so a target whose last spell carried this id is refused.
        /// </summary>
        public Spell_Adapt(Updatable owner, bool setup, int unique_id_override)
            : base(268, owner, setup, unique_id_override)
        { }
        #endregion
        #region Functions
        /// <summary>
        /// Sets up the basic components of this spell.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/adapt_shoot");
            s_fire_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/adapt_hurt");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/adapt_self");
        }

        /// <summary>
        /// Called when the user wishes to cast the spell.
        /// Casts the target's last spell, or hits the target with an Adapt bolt if there is none.
        /// </summary>
        /// <returns>Cast time of the spell.</returns>
        public override float Shoot()
        {
            if (!ready)
                return 0;

            Vector2 mouse_pos = GetMousePositionMeters();
            // Searches within 3 of the mouse position on the opposite side: an enemy-owned Adapt
            // looks for players, and any other owner looks for enemies.
            Updatable o = screen_source.current_room.TargetUpdatable(mouse_pos, 3f, null, false, (owner.updatable_type == UpdatableType.Enemy ? UpdatableType.Player : UpdatableType.Enemy));
            // Returns 0 when no target is found, the target is a boss, its last spell id is 268,
            // its last spell has fizzle_chance at or below -100, or the cast fizzles. Because of
            // short-circuit evaluation, SpellCastFizzles runs only after all the other checks
            // pass.
            if (o == null 
                || ((o is Enemy && (o as Enemy).is_boss) || (o as Entity).last_spell_shot_object_id == 268 || ((o as Entity).last_spell_shot_object_id > 0 && MasterSpellObject.master_spell_list[(o as Entity).last_spell_shot_object_id].fizzle_chance <= -100f) || SpellCastFizzles())) 
            { 
                return 0f; 
            }

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            // Nothing to copy: an enemy with no spells or a last spell id of -1, or a player with
            // -1. The target is hit instead by an Adapt bullet that is built and finalized on the
            // spot.
            if ((o is Enemy && ((o as Enemy).bm.spells == null || (o as Enemy).bm.spells.Count == 0 || (o as Entity).last_spell_shot_object_id == -1))
                || (o is Player && (o as Entity).last_spell_shot_object_id == -1))
            {
                screen_source.TriggerPEMParticle(particle_explosion, o.MyPositionInPixels);
                
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                Bullet b = new Spell_Adapt_Bullet(this, owner.body.Rotation, -1, null);
                b.FinalizeSetup();
                o.OnHit(b);

                SetSpellShotTimings();
                return GetCurrentGlobalCooldown();
            }
            else
            {
                // The copy is a new instance owned by the Adapt caster, with setup set to true.
                // Its first five rune levels take GetTotalRuneLevel(0) and the next five take
                // GetTotalRuneLevel(7).
                Spell s = MasterSpellObject.master_spell_list[(o as Entity).last_spell_shot_object_id].CreateInstance(owner, true, -1);
                for (int i = 0; i < 5; i++) { s.rune_levels[i] = GetTotalRuneLevel(0); }
                for (int i = 5; i < 10; i++) { s.rune_levels[i] = GetTotalRuneLevel(7); }                
                // The copy is registered with the screen's objects before Shoot is called on it.
                screen_source.objects.Add(s);
                float cast_time = s.Shoot();
                SetSpellShotTimings();
                // Adapt's cooldown follows the copied spell's: a copy cooldown of 4 with component
                // 0 at 1.5 gives 6. The return adds the copy's cast time to Adapt's global
                // cooldown.
                current_cooldown = s.current_cooldown * GetComponent(this, 0);
                return cast_time + GetCurrentGlobalCooldown();
            }
        }
        #endregion
    }
}
