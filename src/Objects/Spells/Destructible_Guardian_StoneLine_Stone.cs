/*
 * A stone spawned by the guardian stone-line spell at a given position. It takes the spell's
 * screen, registers a rock texture, a death particle and five break sounds, and starts with 4 HP.
 * Its body is a static square on collision category 9 that reports contacts to CollisionEvent.
 */
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Destructible_Guardian_StoneLine_Stone : Destructible
    {
        public Destructible_Guardian_StoneLine_Stone(Spell_Guardian_StoneLine source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 15;

            screen_source = source.screen_source;
            spell_source = source;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string []{ "UI/Destructibles/rock_medium" });
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = .2f;

            base_density = 1f;
            base_hp = 4f;
            current_hp = base_hp;
            max_hp = current_hp;

            // The current bullet size serves both as the draw scale and as the side of the physics
            // square, so the visual size and hit area change together.
            scale = GetCurrentBulletSize();

            body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(screen_source.World, scale, scale, 1f);
            // Static, so collisions never push the stone around.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat9;
            body.UserData = this;
        }
    }
}
