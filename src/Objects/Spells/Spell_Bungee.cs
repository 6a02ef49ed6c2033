using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a tether. Where it lands, an anchor is tied to the caster by a springy joint that
    /// yanks the caster toward it, and for the second the tether holds a headbutt hitbox rides on
    /// the caster. Component 0 is the damage, component 1 the spring's frequency.
    /// </summary>
    class Spell_Bungee : Spell
    {
        /// <summary>
        /// The components the bullets read.
        /// </summary>
        public enum Spell_Bungee_AIFormulae
        {
            BULLET_DAMAGE = 0,
        }

        const float TETHER_TIME = 1f;

        /// <summary>
        /// Landing points of tether shots, not yet tied to the caster.
        /// </summary>
        public List<Vector2> positions;

        Body anchor;
        Bullet headbutt;
        TimeSpan tether_time = TimeSpan.Zero;

        public Spell_Bungee(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.Bungee, owner, setup, unique_id_override)
        {
            positions = new List<Vector2>();
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_explode");
            s_explode_volume = 0.1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_trigger");
            s_explode2_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bungee_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/bungee_explode");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/bungee_marker");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            Spell_Bungee_Bullet b = new Spell_Bungee_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The latest landing point replaces any tether still holding.
            if (positions.Count > 0 && owner != null && owner.body != null)
            {
                Vector2 point = positions[positions.Count - 1];
                positions.Clear();
                Release();

                anchor = new Body(screen_source.World);
                anchor.Position = point;
                DistanceJoint j = new DistanceJoint(owner.body, anchor, Vector2.Zero, Vector2.Zero);
                j.Frequency = GetComponent(this, 1);
                j.DampingRatio = 0.15f;
                j.Length = 2f;
                screen_source.World.AddJoint(j);
                owner.ApplyForce(uber_Misc.GetVectorToVector(owner.body.Position, point), 5f);

                headbutt = new Spell_Bungee_Bullet_Headbutt(this, owner.body.Rotation, -1, null);
                headbutt.FinalizeSetup();
                bullets.Add(headbutt);

                tether_time = time.gameTime;
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode2, s_explode2_volume, s_explode2_cooldown);
            }

            if (anchor != null)
            {
                if (owner == null || owner.body == null || uber_Misc.has_time_expired(TETHER_TIME, tether_time, time))
                {
                    Release();
                }
                else
                {
                    LightningDrawer ld = new LightningDrawer(screen_source, true, true);
                    ld.AddBeam(anchor.Position, owner.body.Position, 4f, 0f, 2, Color.MediumPurple, 255, 160);
                    screen_source.objects.Add(ld);
                    screen_source.TriggerPEMParticle(particle_trail2, ConvertUnits.ToDisplayUnits(anchor.Position));
                }
            }
        }

        /// <summary>
        /// Cuts the tether: the anchor goes, and its joint with it, and so does the headbutt.
        /// </summary>
        private void Release()
        {
            if (anchor != null)
            {
                anchor.Dispose();
                anchor = null;
            }
            if (headbutt != null)
            {
                headbutt.Die(true);
                headbutt = null;
            }
        }

        public override void RoomChangeCallback()
        {
            Release();
            positions.Clear();
        }
    }
}
