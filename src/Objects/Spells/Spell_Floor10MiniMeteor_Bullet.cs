/*
 * Makes a delayed meteor strike at a fixed point. The bullet is placed with collision category
 * None, emits a trail effect and sets up a short light, and one second later explodes: two area
 * hits, an explosion effect, a sound and a brown ring, after which it dies. Victims inside the
 * inner radius also receive the mini-meteor buff.
 */
using System;


using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Floor10MiniMeteor_Bullet : Bullet
    {
        Vector2 target = Vector2.Zero;

        public Spell_Floor10MiniMeteor_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(366, unique_id_override, source, cast_data)
        {
            // Damage comes from the scheduled explosion's area hits rather than from contacts.
            CreateStandardBody(Category.None);
            body.Position = position;
            SetDirectionRotationInstant(body.Position);
            immune_to_forces = true;

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);

            LoadLightStuff();

            ScriptFunction explode = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                // If the bullet has lost its body before the second is up, the whole explosion is
                // skipped.
                if (body != null)
                {
                    // The outer radius of 3 times current_bullet_size uses the standard hit, and
                    // the inner radius of 1 times applies SmallAOEHit, so anyone close by is hit
                    // by both. With a size of 2, the radii are 6 and 2.
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size * 3f, StandardAOEHit, GetPotentialAllVictimTypes());
                    
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size *1f, SmallAOEHit, GetPotentialAllVictimTypes());

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);


                    LightningDrawer draw = new LightningDrawer(screen_source);
                    draw.AddCircle(body.Position, current_bullet_size * 3f, 2, Color.Brown, 128, 10);
                    screen_source.objects.Add(draw);
                
                 
                    Die(true);
                }
            });
            Script.CallIn(screen_source, 1f, explode);

            screen_source.PlaySEMSoundEffect(position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public void LoadLightStuff()
        {
            // The light starts at range 1; the script built below sets how it changes.
            LoadLight(screen_source, screen_source.mLightTexture, 1f, Color.White, 1, 1, ShadowType.Illuminated);
            ScriptFunction loadlight = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                light.Range = 50f;
            });
            ScriptFunction removelightbit = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                light.Range -= 5f;
                return;
            });
            ScriptFunction removelight = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                light.Expire();
                light = null;
                return;
            });
            // Timeline from the script's start: range 50 at 0, then 45, 40 and 35 at the 0.1
            // steps, and at 0.4 the light expires and is cleared. The script is stored in
            // lightDieScript rather than run here.
            Script s = new Script();
            s.AddFunction(loadlight, 0f);
            s.AddFunction(removelightbit, 0.1f);
            s.AddFunction(removelightbit, 0.2f);
            s.AddFunction(removelightbit, 0.3f);
            s.AddFunction(removelight, 0.4f);
            lightDieScript = s;
        }

        public void SmallAOEHit(Updatable source, Updatable target)
        {
            // Creates a new buff for each victim, linked to this bullet.
            Buffs.Spell_MiniMeteor_Buff buff = new Buffs.Spell_MiniMeteor_Buff(this);
            uber_Misc.ApplyBuffSimple(target, buff);
        }
    }
}
