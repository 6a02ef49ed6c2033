/*
 * Holds a growing wave bullet and the Violent Storm spell, which releases a random number of bolts
 * over time. Spell_WavesOfDischord_Bullet is a Cat11 circle. It is repositioned through
 * SetBodyPosition and widens by spell component 1 on every update, hitting each victim it touches
 * without stopping. Spell_Violent_Storm.Shoot rolls how many bolts to release, from 8 to 20. It
 * then queues them on a Script 0.3 seconds apart, and each queued call creates one
 * Spell_Violent_Storm_Bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_WavesOfDischord_Bullet : Bullet
    {
        /// <summary>
        /// Current radius, starting at 0.3 and changed only by adding grow_speed.
        /// </summary>
        float size = 0.3f;
        float grow_speed;

        public Spell_WavesOfDischord_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(191, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(Category.Cat11);

            this.SetBodyPosition();

            this.SetDirectionRotationStandard(direction_radians);

            // Growth per update, taken from spell component 1.
            this.grow_speed = this.GetComponent(this.spell_source, 1);

            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;

                victim.OnHit(this);
            }

            // Returning false from a Farseer OnCollision handler disables the contact, so the wave
            // hits victims but passes on through them.
            return false;
        }

        /// <summary>
        /// Sets the first trail emitter's release scale to size * 55 (16.5 at the starting 0.3)
        /// before base.Update. If the bullet survives, it then grows the circle fixture and
        /// repositions the body.
        /// </summary>
        public override void Update(RunersTime time)
        {
            ((this.screen_source.GetPEMEmitter(this.spell_source.particle_trail))[0]).ReleaseScale.Value = size * 55;

            base.Update(time);

            if (!this.remove_me && this.body != null)
            {
                // E.g. with grow_speed 0.05 the radius goes 0.3, 0.35, 0.4, and the fixture radius
                // is set to match.
                this.size += this.grow_speed;

                ((CircleShape)this.body.FixtureList[0].Shape).Radius = this.size;

                this.SetBodyPosition();
            }
        }
    }

    class Spell_Violent_Storm : Spell
    {
        /// <summary>
        /// Each cast releases at least startBolts and at most maxBolts bolts.
        /// </summary>
        int startBolts = 8;
        int maxBolts = 20;

        public Spell_Violent_Storm(Updatable owner, bool setup, int unique_id_override)
            : base(258, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            this.s_fire_volume = 0.07f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
            this.s_explode_volume = 0.1f;
            this.s_explode_cooldown = 1;

            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float GetCurrentCooldown()
        {
            // Component 1 times the owner's cooldown factor, or component 1 alone without an
            // owner.
            return this.GetComponent(this, 1) * (this.owner == null ? 1.0f : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs())
            {
                this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, 0);

                bool extraCasts = false;
                int castCount = startBolts;
                int castChance;

                // Each pass rolls RandomInt(100) and adds a bolt when the roll is below component
                // 2. This repeats until a roll fails or the count reaches maxBolts; e.g. with
                // component 2 at 30, rolls of 12 and then 55 give 9 bolts.
                do
                {
                    extraCasts = false;
                    castChance = Globals.RandomInt(100);
                    if (castChance < this.GetComponent(this, 2))
                    {
                        castCount++;
                        extraCasts = true;
                    }
                    if (castCount >= maxBolts)
                        extraCasts = false;

                } while (extraCasts);

                // All bolts share this one cast data.
                SpellCastData cast_data = this.CreateSpellCastData();

                // Each bolt picks its own angle of 1 to 360 degrees when it spawns, and fires from
                // the owner's current position if there is an owner with a body, otherwise from the
                // cast position given as data.
                ScriptFunction SpawnBolt = new ScriptFunction(delegate(RunersTime timer, object data)
                {
                    int angle = Globals.RandomInt(360) + 1;
                    Spell_Violent_Storm_Bullet new_bullet = new Spell_Violent_Storm_Bullet(this, (this.owner == null || this.owner.body == null) ? (Vector2)data : this.owner.body.Position, MathHelper.ToRadians(angle), -1, cast_data);
                    new_bullet.FinalizeSetup();
                    this.bullets.Add(new_bullet);
                });

                Script bolts = new Script();
                float cast_delay = 0;
                for(int i = 0; i < castCount; i++)
                {
                    // Bolts are queued at 0, 0.3 and 0.6 seconds and so on, so 9 bolts span 2.4
                    // seconds. The owner's position at cast time is passed as data and used only
                    // if the owner or its body is gone when a bolt spawns.
                    bolts.AddFunction(SpawnBolt, cast_delay, this.owner.body.Position);
                    cast_delay += 0.3f;
                }

                this.screen_source.objects.Add(bolts);

                return this.GetCurrentGlobalCooldown();
            }

            return 0.0f;
        }
    }
}
