/*
 * Provides a trait spell whose normal cast only checks readiness and applies buffs, and a
 * positional Shoot that drops a growing puddle at a point with a given damage. The puddle is a
 * buff placer added to the screen's object list, and it carries a Trait_Holy_Crusader_Buff that it
 * applies on contact. On each update the puddle widens its circle fixture toward a maximum and
 * lowers that buff's damage multiplier as it grows. It also emits puddle particles scaled to its
 * current size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Trait_Holy_Crusader_Spell : Spell
    {

        public Trait_Holy_Crusader_Spell(Updatable owner, Boolean setup, int unique_id_override)
            : base(429, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            this.s_fire_volume = .25f;

            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/holy_crusader_puddle", ParticleDepth.UnderObjects);
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/holy_crusader_trigger");
        }

        /// <summary>
        /// The position is in meters; it is converted to display units only for the explosion
        /// particle.
        /// </summary>
        public void Shoot(Vector2 postion, float damage)
        {
            Spell_Holy_Crusader_BuffPlacer temp = new Spell_Holy_Crusader_BuffPlacer(this, postion, damage, -1, null);
            temp.FinalizeSetup();
            screen_source.objects.Add(temp);

            //trigger the explosion
            screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(postion));
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }


            return GetCurrentGlobalCooldown();
        }
    }

    class Spell_Holy_Crusader_BuffPlacer : BuffPlacer
    {
        float grow_rate;
        float min_size;
        float current_size;
        float max_size;

        public Spell_Holy_Crusader_BuffPlacer(Spell spell_source, Vector2 position, float damage, int unique_id_override, SpellCastData cast_data)
            : base(70, spell_source, spell_source.screen_source, unique_id_override,cast_data)
        {
            Trait_Holy_Crusader_Buff temp = new Trait_Holy_Crusader_Buff(this, damage);
            this.applies_on_contact.Add(temp);

            // max_size ends as 2 times visual_scale and the radius starts at the bullet size; with
            // a visual_scale of 1 and a size of 0.5, the puddle grows from 0.5 to 2.
            max_size = 2f;
            min_size = current_bullet_size;
            max_size = max_size * visual_scale;
            current_size = min_size;
            ((CircleShape)body.FixtureList[0].Shape).Radius = current_size;
            body.Position = position;

            // Growth per update also scales with visual_scale, so at scale 1 going from 0.5 to 2
            // takes 75 updates.
            grow_rate = .02f * visual_scale;

            this.screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            if (!this.remove_me && this.body != null)
            {
                // Growth pauses while buffering; each step sets the multiplier to 1 minus (size
                // minus 0.5) over max_size, so a size of 1.25 with a max of 2 gives 0.625.
                if (current_size < max_size && !buffering)
                {
                    current_size += grow_rate;
                    ((CircleShape)body.FixtureList[0].Shape).Radius = current_size;
                    ((Trait_Holy_Crusader_Buff)this.applies_on_contact[0]).damage_multiplier = 1f - ((current_size - .5f) / max_size);
                    body.Position = body.Position;
                }

                screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels, this.visual_scale * (current_size / min_size));
            }

            base.Update(time);
        }
    }
}
