/*
 * A placer that sits at a given point and applies one of two time bubble buffs on contact: either
 * a movement buff shown with the puddle particle, or a bullet buff shown with the trail particle.
 * Its duration is Int32.MaxValue. Each update, while it is not flagged for removal, re-triggers
 * its particle at its position and scale.
 */
using System;
using Microsoft.Xna.Framework;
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
    class Spell_SpeedBoss1_TimeBubble_Buff_Placer : BuffPlacer
    {
        int particle_to_use = -1;
        public Spell_SpeedBoss1_TimeBubble_Buff_Placer(Spell spell_source, Vector2 position, int type, int unique_id_override, SpellCastData cast_data)
            :base(57,spell_source, spell_source.screen_source, unique_id_override, cast_data)
	    {
            int typeuse = 0;

            typeuse = (type == -1) ? Globals.RandomInt(2) : type;//if type was -1, then we want to choose randomly, otherwise, use the given type

            // Only 0 selects the movement buff; type 1 and any other value take the bullet buff.
            if(typeuse == 0)
            {
                applies_on_contact.Add(new Objects.Buffs.Spell_SpeedBoss1_TimeBubble_MoveBuff(this));
                particle_to_use = spell_source.particle_placer_puddle;
            }
            else
            {
                applies_on_contact.Add(new Objects.Buffs.Spell_SpeedBoss1_TimeBubble_BulletBuff(this));
                particle_to_use = spell_source.particle_trail;
            }
            body.Position = position;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            duration = Int32.MaxValue;
	    }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if(!remove_me)
            {
                // The particle is fired again on every update for as long as the placer lives.
                screen_source.TriggerPEMParticle(particle_to_use, MyPositionInPixels, visual_scale);
            }
        }

    }
}
