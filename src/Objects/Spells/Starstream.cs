/*
 * Implements three spells. Starstream schedules bullets over time, all from where the owner stood
 * and faced at cast time. Each bullet is jittered by up to 0.75 on both axes and skipped if that
 * spot lies outside the room. The Shifting Sands bullet hits everything within its size around the
 * owner as soon as it finishes setup, applying a debuff on hit. ShadowGate fires one bullet along
 * the owner's facing, with a cooldown from component 2.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;

using ProjectMercury;

using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Starstream : Spell
    {
        public Spell_Starstream(Updatable owner, bool setup, int unique_id_override)
            : base(176, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/starstream_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/starstream_hit");
            s_explode_volume = .05f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/starstream_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/starstream_explode");
        }


        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;
            
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction f = new ScriptFunction(
                delegate(RunersTime time, object data)
                {
                    // X and Y carry the cast position and Z the rotation, packed into one Vector3
                    // so they travel as script data.
                    Vector3 input_vector = (Vector3) data;
                        
                    // The bounds check uses the position before jitter, so a bullet can still land
                    // up to 0.75 past an edge.
                    if (screen_source.current_room.InsideRoomBounds(new Vector2(input_vector.X, input_vector.Y)))
                    {
                        Spell_Starstream_Bullet tempbullet = new Spell_Starstream_Bullet(this, new Vector2(input_vector.X, input_vector.Y) + new Vector2(Globals.RandomFloat(1.5f) - 0.75f, Globals.RandomFloat(1.5f) - 0.75f), input_vector.Z, -1, cast_data);
                        tempbullet.FinalizeSetup();
                        bullets.Add(tempbullet);
                    }
                });
            
            float max_distance = GetComponent(this, 1);
            float step_distance = GetComponent(this, 2);

            float i = 0;

            Script s = new Script();

            // The value of i is passed as the schedule time. With a maximum of 1 and a step of
            // 0.25, bullets are scheduled at 0, 0.25, 0.5 and 0.75. Component 2 has to be positive
            // for this loop to finish.
            while(i < max_distance)
            {
                // The owner's position and rotation are read at cast time, so later movement does
                // not shift any of the scheduled bullets.
                s.AddFunction(f, i, new Vector3(owner.body.Position.X, owner.body.Position.Y, owner.body.Rotation));

                i += step_distance;
            }

            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }
    }


    class Spell_Shifting_Sands_Bullet : Bullet
    {
        public Spell_Shifting_Sands_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(38, unique_id_override, source, cast_data)
        {
            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            applies_on_hit.Add(new Objects.Buffs.Spell_Shifting_Sands_Debuff(this));
        }

        public override void FinalizeSetup()
        {
            // The base setup runs before the area hit, which then reads current_bullet_size as its
            // radius.
            base.FinalizeSetup();

            uber_Misc.AOEFunction aoehit = new uber_Misc.AOEFunction(AOEHit);

            // The area is centred on the owner, not on the bullet, and covers every victim type
            // this bullet can hit.
            UberLibrary.uber_Misc.AOEHit(screen_source, this, spell_source.owner.body.Position, current_bullet_size, aoehit, GetPotentialAllVictimTypes());

            screen_source.TriggerPEMParticle(spell_source.particle_explosion, spell_source.owner.MyPositionInPixels, visual_scale);
        }

        public void AOEHit(Updatable source, Updatable target)
        {
            // Each target is hit with this bullet as the source.
            target.OnHit(this);

            if (!target.remove_me && target.body != null)
            {
                Vector2 distance_vector = UberLibrary.uber_Misc.GetVectorToVector(spell_source.owner.body.Position, target.body.Position);
            }
        }
    }


    class Spell_ShadowGate : Spell
    {
        public Spell_ShadowGate(Updatable owner, bool setup, int unique_id_override)
            : base(200, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/shadow_gate_shoot");
            s_fire_volume = .07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shadow_gate_trigger");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/shadow_gate_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shadow_gate_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            Spell_ShadowGate_Bullet tempbullet = new Spell_ShadowGate_Bullet(this, owner.body.Rotation, -1, null);
            tempbullet.FinalizeSetup();
            bullets.Add(tempbullet);

            return GetCurrentGlobalCooldown();
        }


        public override float GetCurrentCooldown()
        {
            // Component 2 scaled by the owner's cooldown factor, or by 1 with no owner.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
