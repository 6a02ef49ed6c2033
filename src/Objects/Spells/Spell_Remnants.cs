/*
 * Spell that spawns one Pickup_Remnants at a random point in the room for each living victim with
 * a body in the current room, then shakes the camera. Each pickup gets its victim, a decay time
 * from component 0 and bite damage from component 2.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Remnants : Spell
    {
        public Spell_Remnants(Updatable owner, bool setup, int unique_id_override)
            : base(307, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/remnants_shoot");
            s_fire_volume = .1f;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            // Read once per cast, so every pickup from one cast shares the same values.
            float decay_time = GetComponent(this, 0);
            float bite_damage = GetComponent(this, 2);
            List<Updatable> victims = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
            foreach (Updatable victim in victims)
            {
                // Removed or bodiless victims get no pickup; an empty room still shakes the camera
                // and plays the sound.
                if (!victim.remove_me && victim.body != null)
                {
                    Pickup_Remnants new_pickup = new Pickup_Remnants(this, victim, decay_time, bite_damage, -1);
                    new_pickup.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom());
                    screen_source.objects.Add(new_pickup);
                }
            }
            // Passes a shake of 3 with a duration argument of .1f.
            screen_source.TriggerCameraShake(3, .1f);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
