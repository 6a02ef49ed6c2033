/*
 * Places a ring of 20 destructible thorn bushes at radius 4 around the mouse position, stopping at
 * the first bush that would fall outside the room or overlap an enemy. Each accepted bush is
 * finalized, added to screen_source.objects and to the private bush_list, and gets a placement
 * particle. Update prunes bushes flagged remove_me from that list after base.Update. A full ring
 * sets shot timings, plays the placement sound at the mouse and returns GetCurrentGlobalCooldown;
 * an interrupted ring returns 0.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_ThornBush_Circle : Spell
    {
        /// <summary>
        /// Tracks the bushes this spell placed; entries leave only through the prune in Update.
        /// </summary>
        List<Spell_ThornBush_Destructible> bush_list;

        public Spell_ThornBush_Circle(Updatable owner, bool setup, int unique_id_override)
            : base(480, owner, setup, unique_id_override)
        {
            bush_list = new List<Spell_ThornBush_Destructible>();
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = .1f;

            //particles
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            //remove old element
            for (int i = 0; i < bush_list.Count; i++)
            {
                if (bush_list[i].remove_me)
                {
                    // Step back after removal so the next bush is still checked.
                    bush_list.RemoveAt(i);
                    i--;
                }
            }
        }

        public override float Shoot()
        {
            // Tests ready and SpellCastFizzles directly instead of calling
            // CheckReadyAndApplybuffs; timings are set later, only after placement.
            if (ready == false || SpellCastFizzles()) return 0;
            
            int numberInCircle = 20;
            bool play_sfx = false;

            for (int i = 0; i < numberInCircle; i++)
            {
                // The mouse position is re-read on every iteration, so each bush is offset from
                // where the mouse is at that step.
                Vector2 shoot_pos = GetMousePositionMeters();
                // 18° steps cover a full turn over 20 bushes; e.g. i = 5 gives 90° and i = 10
                // gives 180°, each at distance 4.
                Vector2 dif_pos = UberLibrary.uber_Misc.PointOnCircle(4, MathHelper.ToRadians(18 * i));
                Vector2 final_pos = shoot_pos + dif_pos;

                // Built before the checks because the overlap test needs the bush's body; a
                // rejected bush must have that body disposed.
                Spell_ThornBush_Destructible bush = new Spell_ThornBush_Destructible(this, final_pos, -1);
                
                //remove if outside room
                if (screen_source.current_room.InsideRoomBounds(final_pos, .5f) == false)
                {
                    bush.body.Dispose();
                    // One bush outside the room aborts the rest of the ring; bushes already placed
                    // stay, and timings are only applied if at least one bush was already placed.
                    if (play_sfx) SetSpellShotTimings();
                    return 0;
                }

                //check if in enemy
                UpdatableType[] enemy_types = new UpdatableType[] { UpdatableType.Enemy, default(UpdatableType) };
                bool in_enemy = bush.BodyContactsObject(screen_source.current_room.GetAllObjects(enemy_types), enemy_types);
                // Overlapping an enemy stops the ring here; timings are only applied if at least
                // one bush was already placed.
                if (in_enemy)
                {
                    if (play_sfx) SetSpellShotTimings();
                    bush.body.Dispose();
                    return 0;
                }

                bush.FinalizeSetup();
                bush_list.Add(bush);
                screen_source.objects.Add(bush);
                play_sfx = true;
                screen_source.TriggerPEMParticle(particle_explosion, bush.MyPositionInPixels);
            }
            SetSpellShotTimings();

            // The sound and cooldown follow only when all 20 bushes were placed.
            screen_source.PlaySEMSoundEffect(GetMousePositionMeters(), s_fire, s_fire_volume, 0);

            return GetCurrentGlobalCooldown();
        }
    }
}
