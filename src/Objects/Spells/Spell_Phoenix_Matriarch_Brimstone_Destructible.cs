/*
 * Static destructible obstacle that a spell creates at a given position. It loads an idle
 * animation, a death particle and five break sounds. It also builds a fixed rounded-rectangle body
 * in collision category Cat9 and routes contact with entities to their OnHit. While it is alive,
 * each update emits the source spell's trail particle at its position.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Brimstone_Destructible : Destructible
    {
        public Spell_Phoenix_Matriarch_Brimstone_Destructible(
            Spell source,
            Vector2 position,
            int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 14;
            screen_source = source.screen_source;
            spell_source = source;
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/brimstone");
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;
            
            name = "Brimstone";
            base_density = 1f;
            // Health starts at base_hp and the maximum is set to match, so the obstacle spawns at
            // full health.
            current_hp = base_hp;
            max_hp = current_hp;

            body = BodyFactory.CreateRoundedRectangle(screen_source.World, 1.65f, 1.65f, 0.4f, 0.4f, 5, 1f);
            // A static body is not moved by forces or impacts.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            // Cat9 is the category that the warlock blast bullet hits and then dies on.
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;

            entity_contact_function = new EntityContactFunction(EntityContact);
        }

        public void EntityContact(Entity e)
        {
            // Each entity that touches it takes a hit with this obstacle as the source.
            e.OnHit(this);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The trail stops once the obstacle is flagged for removal.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
            }
        }
    }
}
