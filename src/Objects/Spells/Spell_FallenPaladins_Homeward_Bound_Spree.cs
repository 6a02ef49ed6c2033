/*
 * Fires five timed volleys of bullets fanned around the owner's facing. Shoot checks readiness and
 * builds one cast-data object shared by all bullets. It then queues three volley shapes on a
 * Script with the delays 0, 0.2, 0.5, 0.7 and 1. Setup registers the shoot, hit and trigger sounds
 * and the tracer particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Krypton;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Homeward_Bound_Spree : Spell
    {
        /// <summary>
        /// Passes spell id 385 to the base; all asset loading is left to Setup.
        /// </summary>
        public Spell_FallenPaladins_Homeward_Bound_Spree(Updatable owner, bool setup, int unique_id_override)
            : base(385, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            // Every sound is registered at volume 0.2, and the handles go into the base-class
            // fields.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_hit");
            s_explode_volume = .2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_trigger");
            s_fire2_volume = .2f;

            // Three particle effects are registered: tracer head, trail and explosion.
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/tracer_tracer");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/tracer_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tracer_explosion");
        }

        public override float Shoot()
        {
            // Returns 0 when the spell cannot fire, so no volleys are queued.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Created once, so every bullet in all five volleys carries the same cast data.
            SpellCastData cast_data = CreateSpellCastData();

            // Set 1 is three bullets: straight ahead and 20 degrees to either side. The owner and
            // body are rechecked inside because volleys run after Shoot returns; if the owner is
            // gone by then, that volley fires nothing.
            ScriptFunction shoot_set1 = new ScriptFunction((time, data) =>
                {
                    if (owner != null && owner.body != null)
                    {
                        Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation, -1, cast_data);
                        bullet.FinalizeSetup();
                        // Only the first bullet passes -1 as its id override; its siblings pass
                        // its unique_instance_id instead.
                        Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet2
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20), 
                            bullet.unique_instance_id, cast_data);
                        bullet2.FinalizeSetup();
                        Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet3
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20), 
                            bullet.unique_instance_id, cast_data);
                        bullet3.FinalizeSetup();

                        bullets.Add(bullet);
                        bullets.Add(bullet2);
                        bullets.Add(bullet3);
                    }
                }
            );
            // Set 2 is two bullets at plus and minus 20 degrees, with no centre bullet.
            ScriptFunction shoot_set2 = new ScriptFunction((time, data) =>
            {
                if (owner != null && owner.body != null)
                {
                    Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet
                        = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20),
                        -1, cast_data);
                    bullet.FinalizeSetup();
                    Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet2
                        = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20),
                        bullet.unique_instance_id, cast_data);
                    bullet2.FinalizeSetup();

                    bullets.Add(bullet);
                    bullets.Add(bullet2);
                }
            }
            );
            // Set 4 is seven bullets at 0, plus and minus 10, 20 and 30 degrees. Because bullet is
            // reassigned, each id override comes from the bullet made just before it.
            ScriptFunction shoot_set4 = new ScriptFunction((time, data) =>
                {
                    if (owner != null && owner.body != null)
                    {
                        Spell_FallenPaladins_Homeward_Bound_Spree_Bullet bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation, -1, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(10),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(10),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);

                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);

                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        bullet
                            = new Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30),
                            bullet.unique_instance_id, cast_data);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                    }
                }
            );

            // The order set1, set2, set4, set1, set4 gives 3 + 2 + 7 + 3 + 7 = 22 bullets if the
            // owner survives every volley.
            Script shoot_script = new Script();
            shoot_script.AddFunction(shoot_set1, 0, null);
            shoot_script.AddFunction(shoot_set2, 0.2f, null);
            shoot_script.AddFunction(shoot_set4, 0.5f, null);
            shoot_script.AddFunction(shoot_set1, 0.7f, null);
            shoot_script.AddFunction(shoot_set4, 1f, null);

            screen_source.objects.Add(shoot_script);

            // The cooldown is returned at once, before the later volleys have fired.
            return GetCurrentGlobalCooldown();
        }
    }
}
