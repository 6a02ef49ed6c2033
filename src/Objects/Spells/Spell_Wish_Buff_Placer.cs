/*
 * Builds a buff placer that rides on a host and carries a Spell_Wish_Buff applied on contact. Each
 * Update keeps it at the host's position and emits a puddle particle. It dies once the host loses
 * its body or is flagged for removal.
 */
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;


namespace Runers.Objects.Spells
{
    class Spell_Wish_Buff_Placer : BuffPlacer
    {
        public Updatable victim;

        public Spell_Wish_Buff_Placer(Spell spell_source, Updatable host, int unique_id_override, SpellCastData cast_data)
            : base(23, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The wish buff takes this placer as its source and goes on the contact list rather
            // than onto the host directly.
            applies_on_contact.Add(new Spell_Wish_Buff(this));

            body.Position = host.body.Position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            victim = host;

        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0)*spell_cast_data.bullet_size;
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The host is checked before its position is read, so a host without a body is never
            // touched; the early return also skips the particle.
            if(victim.body == null || victim.remove_me)
            {
                Die();
                return;
            }

            if (body != null)
            {
                body.Position = victim.body.Position;
            }

            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
           

        }

    }
}
