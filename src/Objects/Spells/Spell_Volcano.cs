/*
 * A trap spell. Each cast builds a Spell_Volcano_Rock at the mouse position and tests it, then
 * either disposes its body or keeps it in rock_list and the screen's objects. Update drops rocks
 * flagged remove_me from rock_list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

////
/// Volcano spell!
////

namespace Runers.Objects.Spells
{
    class Spell_Volcano : Spell
    {
        /// <summary>
        /// Rocks this spell has placed that are not yet flagged remove_me.
        /// </summary>
        List<Spell_Volcano_Rock> rock_list;

        public Spell_Volcano(Updatable owner, bool setup, int unique_id_override)
            : base(254, owner, setup, unique_id_override)
        {
            this.rock_list = new List<Spell_Volcano_Rock>();
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/volcano_shoot");
            this.s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            this.s_fire_volume = 0.1f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/volcano_explode");
            this.s_explode_volume = 0.1f;
            this.particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/volcano_fire");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/volcano_explode");
            this.particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }
       
        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);
            for (int i = 0; i < rock_list.Count; i++)
            {
                if (rock_list[i].remove_me == true)
                {
                    rock_list.RemoveAt(i);
                    // Stepping back after RemoveAt keeps the next rock from being skipped. With [A
                    // removed, B], removing A moves B to index 0; i becomes -1, and the loop
                    // increment brings it back to 0 to check B.
                    i = i - 1;
                }
            }
        }

        /// <summary>
        /// Creates a volcanic rock which shoots a wall of fire
        /// </summary>
        public override float Shoot()
        {
            Vector2 mouse_position = GetMousePositionMeters();
            // The rock is built before any checks because its body is needed for the overlap test,
            // and every early return disposes that body.
            Spell_Volcano_Rock rock_trap = new Spell_Volcano_Rock(this, mouse_position, -1);
            //If the spell is not ready then return
            if (ready == false)
            {
                rock_trap.body.Dispose();
                return 0;
            }

            //If the point is outside the room then return
            if (this.screen_source.current_room.InsideRoomBounds(mouse_position, 0.5f) == false)
            {
                rock_trap.body.Dispose();
                return 0;
            }

            //If the point collides with any objects then return
            Utilities.UpdatableType[] updatable_list = new Utilities.UpdatableType[] { Utilities.UpdatableType.Enemy, Utilities.UpdatableType.Player, Utilities.UpdatableType.Pickup, Utilities.UpdatableType.Bullet, Utilities.UpdatableType.Destructible };
            bool collision_occured = rock_trap.BodyContactsObject(this.screen_source.current_room.GetAllObjects(updatable_list), updatable_list);
            // Because of short-circuiting, SpellCastFizzles is consulted only when nothing
            // overlaps the rock.
            if (collision_occured == true || SpellCastFizzles() == true)
            {
                rock_trap.body.Dispose();
                return 0;
            }

            // Timings and cast data are set only once the cast is accepted, and before
            // FinalizeSetup.
            this.SetSpellShotTimings();
            rock_trap.spell_cast_data = this.CreateSpellCastData();
            rock_trap.FinalizeSetup();
            this.rock_list.Add(rock_trap);
            this.screen_source.objects.Add(rock_trap);
            this.screen_source.TriggerPEMParticle(this.particle_explosion2, rock_trap.MyPositionInPixels);

            // Plays the placement sound s_fire2 at the spell's fire volume with a cooldown of 0.
            this.screen_source.PlaySEMSoundEffect(rock_trap.body.Position,this.s_fire2,s_fire_volume,0);
            return GetCurrentGlobalCooldown();
        }
    }
}
