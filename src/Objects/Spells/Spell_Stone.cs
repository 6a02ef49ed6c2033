/*
 * Spell that places rock objects at an instant-cast position within range, with at most five of
 * its rocks alive at a time. Shoot builds the rock first so its physics body can be tested. It
 * then rejects the cast if the spell is not ready, the cap is reached, the spot is outside the
 * room, the rock touches another object, or the cast fizzles. Update drops rocks that have flagged
 * themselves for removal, which frees slots under the cap.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Stone : Spell
    {
        /// <summary>
        /// Rocks placed by this spell that are still alive; Shoot checks its Count against the cap
        /// of five.
        /// </summary>
        List<Spell_Stone_Rock> rock_list;
        public Spell_Stone(Updatable owner, bool setup, int unique_id_override)
            : base(73, owner, setup, unique_id_override)
        {
            rock_list = new List<Spell_Stone_Rock>();
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            for(int i=0;i<rock_list.Count;i++)
                if (rock_list[i].remove_me)
                {
                    rock_list.RemoveAt(i);
                    // Step back so the element that shifted into slot i after RemoveAt is not
                    // skipped.
                    i--;
                }
        }

        public override float Shoot()
        {
            Vector2 pos = GetInstantCastPosition(GetCurrentRange());
            Spell_Stone_Rock rock = new Spell_Stone_Rock(this, pos, -1);

            if (!ready || rock_list.Count >= 5) //out of cooldown?
            {
                // Each rejection path disposes of the body the rock created in its constructor and
                // returns 0, leaving the cooldown fields untouched.
                rock.body.Dispose();
                return 0f;
            }

            

            // if this check was in setposition, then SoupreCreation would fail. So it's here.
            if (!screen_source.current_room.InsideRoomBounds(pos, 0.5f))
            {
                rock.body.Dispose();
                return 0f;
            }

            if (rock.BodyContactsObject(screen_source.current_room.GetAllObjects(UpdatableType.Enemy, default(UpdatableType), UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible)
                , UpdatableType.Enemy, default(UpdatableType), UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible) || SpellCastFizzles()) // if we're in a wall, dont place rock
            {
                rock.body.Dispose();
                return 0f;
            }
    

            // The cooldown starts only here, after every check has passed, so a failed placement
            // costs nothing.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;
            rock.FinalizeSetup();
            rock_list.Add(rock);
            screen_source.objects.Add(rock);
            screen_source.TriggerPEMParticle(particle_explosion, rock.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(rock.body.Position, s_fire, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
