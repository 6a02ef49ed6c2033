/*
 * Fires photon bullets whose stats are reshaped at random. Each bullet rolls one of ten modifier
 * types and, before its body is created, passes GetComponent(spell_source, 0) through ModStat to
 * change damage, size, density, speed or duration. It then draws a 16-frame animation at a fixed
 * random rotation. The spell fires one bullet along the owner's facing and scales its cooldown by
 * the owner's.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_HyperbolicPhoton_Bullet : Bullet
    {
        uber_TextureManager utm;
        float rotation;


        public Spell_HyperbolicPhoton_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(157, unique_id_override, spell_source, cast_data)
        {
            // The same component-0 multiplier feeds every ModStat call for this bullet.
            float modifier = GetComponent(spell_source, 0);
            
            // Each type from 5 to 9 mirrors type n minus 5 with good and bad swapped; any value
            // outside 0 to 9 leaves all stats unchanged.
            int type = Globals.RandomInt(10);
            #region modifiers
            if (type == 0)
            {
                ModStat(ref damage, modifier, true);
            }
            if (type == 1)
            {
                // Size and visual scale rise together while density moves the other way; type 6
                // reverses all three.
                ModStat(ref current_bullet_size, modifier, true);
                ModStat(ref visual_scale, modifier, true);
                ModStat(ref current_density, modifier, false);
            }
            if (type == 2)
            {
                ModStat(ref base_bullet_speed, modifier, true);
                ModStat(ref duration, modifier, false);
            }
            if (type == 3)
            {
                ModStat(ref current_density, modifier, true);
            }
            if (type == 4)
            {
                ModStat(ref duration, modifier, true);
            }
            if (type == 5)
            {
                ModStat(ref damage, modifier, false);
            }
            if (type == 6)
            {
                ModStat(ref current_bullet_size, modifier, false);
                ModStat(ref visual_scale, modifier, false);
                ModStat(ref current_density, modifier, true);
            }
            if (type == 7)
            {
                ModStat(ref base_bullet_speed, modifier, false);
                ModStat(ref duration, modifier, true);
            }
            if (type == 8)
            {
                ModStat(ref current_density, modifier, false);
            }
            if (type == 9)
            {
                ModStat(ref duration, modifier, false);
            }
            #endregion


            utm = new uber_TextureManager();
            // The sixteen points list every cell of a 4 by 4 sheet, row by row.
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/hyperbolic_photon_sheet", 16, 16, 4, 4,
                new Point(0,0), new Point(1,0), new Point(2,0), new Point(3,0),
                new Point(0,1), new Point(1,1), new Point(2,1), new Point(3,1),
                new Point(0,2), new Point(1,2), new Point(2,2), new Point(3,2),
                new Point(0,3), new Point(1,3), new Point(2,3), new Point(3,3)
            );
            utm.SetStandardAnimation(0);

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            // The drawn rotation is picked once per bullet and is separate from the body's
            // rotation.
            rotation = Globals.RandomFloat((float)Math.PI * 2); 
        }

        /// <summary>
        /// Good multiplies and bad divides, then a tenth of the original value times the multiplier
        /// is added either way: 10 with multiplier 2 becomes 20 + 2 = 22 when good and 5 + 2 = 7
        /// when bad.
        /// </summary>
        private void ModStat(ref float input, float multiplier, bool good)
        {
            float before = input;
            if (good)
                input = input * multiplier;
            else
                input = input / multiplier;

            input = input + (before * multiplier) / 10.0f;
        }

        public override void Draw(RunersTime time)
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            // Drawn at alpha 80 and scaled by visual_scale, which types 1 and 6 change.
            utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 80), rotation, SpriteEffects.None, 0, visual_scale);
            screen_source.ScreenManager.SpriteBatch.End();
        }
    }

    class Spell_HyperbolicPhoton : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_HyperbolicPhoton(Updatable owner, bool setup, int unique_id_override) : base(233, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1.0f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hyperbolic_photon_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hyperbolic_photon_explode");
        }
        #endregion setup
        #region update
        #endregion update

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            // The bullet travels along the owner's body rotation and is tracked in this spell's
            // bullets list.
            Spell_HyperbolicPhoton_Bullet bd = new Spell_HyperbolicPhoton_Bullet(this, owner.body.Rotation, -1, null);
            bd.FinalizeSetup();
            bullets.Add(bd);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Cooldown is component 1 times the owner's cooldown, or component 1 alone with no
            // owner: 0.5 with an owner cooldown of 0.8 gives 0.4.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
