/*
 * A spell that fires nothing directly when cast: it applies a martyr buff to its owner, and that
 * buff carries a snapshot of this cast's data. shoot_triggered_bullets is the release step: it
 * plays the fire sound once and spreads a full ring of bullets built from the cast data it is
 * handed. Setup registers the sounds and the trail and explosion particles those bullets use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Martyr : Spell
    {
        public Spell_Martyr(Updatable owner, bool setup, int unique_id_override)
            : base(11, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            // When the ready check fails, 0 is returned and no buff is applied.
            if (!this.CheckReadyAndApplybuffs(true)) { return 0; }
            
            // The cast data is captured now, so bullets released later by the trigger carry this
            // cast's values.
            Buffs.Spell_Martyr_Buff buff = new Buffs.Spell_Martyr_Buff(this, this.CreateSpellCastData());
            uber_Misc.ApplyBuffSimple(owner, buff);

            return this.GetCurrentGlobalCooldown();
        }

        //Activate by trigger
        public void shoot_triggered_bullets(SpellCastData cast_data)
        {
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            // Sixteen bullets at 22.5-degree steps close the circle: i = 0 aims at 0°, i = 15 aims
            // at 337.5°, and 16 × 22.5 = 360.
            for (int i = 0; i < 16; i++)
            {
                Spell_Martyr_Bullet b = new Spell_Martyr_Bullet(this, MathHelper.ToRadians(i * 22.5f), -1, cast_data);
                b.FinalizeSetup();
                bullets.Add(b);
            }
        }
    }
}
