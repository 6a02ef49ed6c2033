/*
 * A rock for the spawning pits event that looks like a random 32 pixel destructible tile from the
 * current tileset. It ignores all damage and has an empty drop table, so it can only be destroyed
 * through Die, for example when it touches a pit. Its body uses collision category Cat9 with the
 * rock itself as UserData, which is how Spawning_Pits_Pit recognises it.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells
{
    class Spawning_Pits_Destructable : Destructible
    {
        public Spawning_Pits_Destructable(PhysicsGameScreen screen, Vector2 position, int unique_id_override):base(unique_id_override)
        {
            unique_object_id = 20;
            screen_source = screen;

            // One random tile region feeds both the sprite and the physics shape, so the two
            // match.
            Rectangle tileLocation = TilesetLibrary.GetRandomDestructible32(screen_source.tileset);
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, screen_source.tileset.texture_path, new Vector2(16, 16), new Rectangle[] { tileLocation });
            utm.SetScale(texture_idle, 1.5f);
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = 0.09f;
            on_hit_sound_function = OnHitSoundFunction3;

            base_density = 5;
            base_hp = 10;
            current_hp = 10;
            // Tile pixel coordinates are divided by 16 to get sheet cells. For example, a region
            // at X 64, Y 32 that is 32 wide and 32 high becomes cell 4, 2 spanning 2 by 2.
            body = screen_source.LoadBodyFromTextureSheet(screen_source.tileset.texture, 16, 16, tileLocation.X / 16, tileLocation.Y / 16, tileLocation.Width / 16, tileLocation.Height / 16, base_density, 1.5f);
            body.IsStatic = false;
            // Damping makes a pushed rock slow down soon after the push ends.
            body.LinearDamping = 3;
            body.Position = position;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;
        }

        /// <summary>
        /// The body is empty, so hits never lower current_hp from 10.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
        }

        /// <summary>
        /// Clearing the table means the rock drops nothing when it breaks.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }
    }
}
