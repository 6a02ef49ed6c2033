/*
 * A static breakable object with 10 hit points. It registers an idle texture, a break particle
 * drawn under objects, and five break sounds played at volume 0.2. It then builds a collision
 * shape from the same texture, fixes the body at the given position in category Cat9, hooks
 * CollisionEvent, and stores itself in UserData.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;

using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Destructible_Bone_Pile : Destructible
    {
        public Destructible_Bone_Pile(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 3;

            screen_source = screen;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "UI/Destructibles/destructible_wood" });
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/destructible_wood_break", ParticleDepth.UnderObjects);
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1.0f;
            base_hp = 10;
            // current_hp and max_hp both start at base_hp, so the object spawns at full health, 10
            // of 10.
            current_hp = base_hp;
            max_hp = current_hp;

            // The physics shape comes from a separate content load of the same texture path as the
            // animation, so the outline matches the sprite.
            body = uber_Misc.CreateBodyFromTexture(screen_source.ScreenManager.Content.Load<Texture2D>("UI/Destructibles/destructible_wood"), screen_source, base_density, 1f);
            // Static bodies are not moved by collisions, so the object stays where it was placed
            // until it breaks.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9;

            // UserData lets collision code get from the body back to this object.
            body.UserData = this;
        }
    }
}
