/*
 * A spell that makes its owner lunge toward the player and then fire a light sword bullet. Shoot
 * checks readiness, then adds a two-step script to the screen objects. At time 0 the script pushes
 * the owner's body toward the player, and 0.2 later it spawns the bullet along the owner's
 * rotation at that moment. Setup registers the fire and explode sounds, the sprite and the trail
 * particle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_LightSword : Spell
    {
        public Spell_FallenPaladins_LightSword(Updatable owner, bool setup, int unique_id_override)
            : base(384, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 100.0f / 1000.0f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 100.0f / 1000.0f;

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/ice_sword");

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ice_sword_trail");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                // Not ready: return 0 and queue no script.
                return 0;
            }

            ScriptFunction movetotarget = (RunersTime timer, object data) =>
                {
                    // Both script steps recheck the owner and its body, because they run after
                    // Shoot has returned.
                    if (owner != null && owner.body != null)
                    {
                        Vector2 dir = uber_Misc.GetVectorToVector(owner.body.Position,
                            RoomController.MyPlayer().body.Position);
                        // The force is the vector to the player's body times 4000, applied once
                        // when this step runs.
                        owner.body.ApplyForce(Vector2.Multiply(dir, 4000));
                    }
                };

            ScriptFunction shootthebullet = (RunersTime timer, object data) =>
            {
                if (owner != null && owner.body != null)
                {
                    // Rotation is read when the bullet is created, 0.2 after the lunge, so any
                    // turn made in between changes the bullet's heading.
                    Spell_FallenPaladins_LightSword_Bullet bullet = new Spell_FallenPaladins_LightSword_Bullet(this,
                        owner.body.Rotation, -1, null);

                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            };

            Script s = new Script();
            s.AddFunction(movetotarget, 0);
            s.AddFunction(shootthebullet, .2f);
            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();//return the updated value to the parent
        }
    }
}
