/*
 * Holds two classes. Spell_Flicker_Bullet is a plain bullet whose damage is component 0 times the
 * damage modifier. Spell_Flicker, on Shoot, schedules a Script that moves its owner back and forth
 * between its start position and a point up to component 2 away toward the cursor. The steps fall
 * at 0, 0.05, 0.1, 0.15, 0.2 and 0.25, and the owner ends back at the start. At 0.125, while the
 * owner sits at the far point, the script fires a ring of 16 bullets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Flicker_Bullet : Bullet
    {
        public Spell_Flicker_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(137, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }

    class Spell_Flicker : Spell
    {
        public Spell_Flicker(Updatable owner, bool setup, int unique_id_override) 
            : base(207, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flicker_shoot");
            s_fire_volume = .05f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/flicker");
            s_explode_volume = .1f;
            // The teleport flash is drawn under other objects, while the trail uses the default
            // depth.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/flicker_teleport", ParticleDepth.UnderObjects);
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flicker_trail");
        }

        public override float GetCurrentRange()
        {
            return GetComponent(this, 2);
        }

        public override float Shoot()
        {
            // A cursor outside the room aborts the cast before the readiness check, so no cooldown
            // is spent.
            if (CursorOutsideRoom() || !CheckReadyAndApplybuffs(true))
                return 0;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_explode_volume, 0);
            // component 2 is both the teleport distance and the value GetCurrentRange reports.
            Vector2 end_pos = GetInstantCastPosition(GetComponent(this, 2));
            // A copy of the start position is taken now, because the owner will have moved by the
            // time the later steps run.
            Vector2 start_pos = new Vector2(owner.body.Position.X, owner.body.Position.Y);
            // One set of cast data is made at cast time and shared by all 16 bullets fired later.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction func3 = delegate(RunersTime time, object data)
            {
                // The script runs after Shoot returns, so the owner or its body may be gone by
                // then.
                if (owner != null && owner.body != null)
                {
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
                    // 16 shots 22.5 degrees apart make one even ring covering the full 360
                    // degrees.
                    for (int i = 0; i < 16; i++)
                    {
                        Spell_Flicker_Bullet bullet = new Spell_Flicker_Bullet(this, MathHelper.ToRadians(i * 22.5f), -1, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                    }
                }
            };
           Script script = new Script();
           script.AddFunction(TeleportFunc, 0, end_pos);
           script.AddFunction(TeleportFunc, 0.05f, start_pos);
           script.AddFunction(TeleportFunc, 0.1f, end_pos);
           script.AddFunction(func3, 0.125f, end_pos);
           script.AddFunction(TeleportFunc, 0.15f, start_pos);
           script.AddFunction(TeleportFunc, 0.2f, end_pos);
           script.AddFunction(TeleportFunc, 0.25f, start_pos);
        // The script is added to the screen's objects, so it runs on its own timeline, separate
        // from the spell.
        screen_source.objects.Add(script);
        return GetCurrentGlobalCooldown();
        }


        public override float GetCurrentGlobalCooldown()
        {
            // For example, a component 1 of 0.8 with an owner cooldown of 1.2 gives 0.96. With no
            // owner, component 1 is used as it is.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }

        /// <summary>
        /// data carries the Vector2 target set for this step. Each move is marked with the teleport
        /// particle at the new spot.
        /// </summary>
        public void TeleportFunc(RunersTime time, object data)
        {
            if (owner != null && owner.body != null)
            {
                owner.body.Position = (Vector2)data;
                screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);
            }
        }
    }
}
