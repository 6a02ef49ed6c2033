/*
 * Places one destructible bush at the mouse position. Shoot builds the bush first, because its
 * body is needed for placement tests. Every rejection path disposes that unused body and returns
 * 0. A successful placement starts the cooldown, registers the bush with the screen and returns
 * the global cooldown. Update prunes bushes flagged for removal, so a new one can be placed after
 * the old one is gone.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Brimstone : Runers.Objects.Spell
    {
        /// <summary>
        /// Live bushes placed by this spell. Shoot refuses while the list holds one, so the list
        /// keeps at most one entry.
        /// </summary>
        List<Spell_Phoenix_Matriarch_Brimstone_Destructible> bush_list;

        public Spell_Brimstone(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Brimstone, owner, setup, unique_id_override)
        {
            bush_list = new List<Spell_Phoenix_Matriarch_Brimstone_Destructible>();
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/brimstone_place");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/brimstone_trail");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Removing at i and then stepping i back stops the element that shifts into slot i
            // from being skipped.
            for (int i = 0; i < bush_list.Count; i++)
            {
                if (bush_list[i].remove_me)
                {
                    bush_list.RemoveAt(i);
                    i--;
                }
            }
        }

        public override float Shoot()
        {
            Vector2 pos = GetMousePositionMeters();
            Spell_Phoenix_Matriarch_Brimstone_Destructible bush = new Spell_Phoenix_Matriarch_Brimstone_Destructible(this, pos, -1);
            // A bush that is not ready, or one that would be a second bush, is rejected before any
            // room or contact tests.
            if (!this.ready || bush_list.Count >= 1)
            {
                bush.body.Dispose();
                return 0;
            }
            // The point must lie inside the current room with a 0.5 margin.
            if (!screen_source.current_room.InsideRoomBounds(pos, .5f))
            {
                bush.body.Dispose();
                return 0;
            }
            // Touching any object of these types blocks the cast. default(UpdatableType) is the
            // enum's zero value.
            UpdatableType[] list = { UpdatableType.Enemy, default(UpdatableType), UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible };
            bool cast_prevented = bush.BodyContactsObject(screen_source.current_room.GetAllObjects(list), list);
            // The fizzle roll only happens once the placement checks have passed. A fizzle also
            // discards the bush.
            if (cast_prevented || SpellCastFizzles())
            {
                bush.body.Dispose();
                return 0;
            }

            // Cooldown state is set only after a placement succeeds, so a rejected cast leaves the
            // spell ready.
            this.fire_time = screen_source.time.gameTime;
            this.current_cooldown = GetCurrentCooldown();
            this.ready = false;
            bush.FinalizeSetup();
            bush_list.Add(bush);
            screen_source.objects.Add(bush);
            screen_source.TriggerPEMParticle(particle_explosion, bush.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(pos, s_fire, s_fire_volume);

            return this.GetCurrentGlobalCooldown();
        }
    }
}
