/*
 * Places a reactive pillar that reflects bullets touching it. Each update it dies if the spell's
 * owner or the owner's body is gone, then emits its puddle particle. For each bullet in contact it
 * spawns a reactive pillar bullet at that bullet's position, heading the opposite way, with damage
 * scaled by component 3. Its size is component 0 times the cast's bullet size.
 */
using System.Collections.Generic;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_ReactivePillar_Buff_Placer : BuffPlacer
    {
        /// <summary>
        /// Ids of bullets already reflected, so a bullet staying in contact across updates is
        /// reflected once; the list only grows.
        /// </summary>
        private List<int> reflected_ids;
        private float damage_factor;

        public Spell_ReactivePillar_Buff_Placer(Spell spell_source,Vector2 position,int unique_id_override,SpellCastData cast_data)
            : base(22,spell_source,spell_source.screen_source,unique_id_override,cast_data)
        {
            reflected_ids = new List<int>();
            body.Position = position;
            damage_factor = GetComponent(spell_source,3);
        }

        #region Custom Update/Logic
        
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if(spell_source.owner == null||spell_source.owner.body == null)
                Die();
            if (remove_me)
                return;
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels,
                                                  visual_scale);
            foreach (Bullet b in bullet_contacts)
            {
                if(!reflected_ids.Exists(rid=>rid==b.unique_instance_id))
                {
                    if(b.body!=null)
                    {
                        Spell_ReactivePillar_Bullet nb =new Spell_ReactivePillar_Bullet(spell_source,-1,spell_cast_data);
                        nb.direction = -b.direction;
                        // Example: a bullet with damage 10 and a damage factor of 0.5 returns a
                        // bullet dealing 5.
                        nb.damage = b.damage * damage_factor;
                        nb.body.Position = b.body.Position;
                        nb.FinalizeSetup();
                        spell_source.bullets.Add(nb);
                    }
                    // Recorded even when the bullet has no body, so it is not retried.
                    reflected_ids.Add(b.unique_instance_id);
                }
            }
        }

        #endregion
    }
}
