/*
 * A static, practically unbreakable statue. It has a huge hit-point pool, a hidden health bar and
 * an immovable circular body. Its Cat9 collision category is what the globule enemy's melee
 * handler treats as a fatal obstacle. The die sounds and death particle are registered for the
 * base destructible to play if it is ever destroyed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Destructible_FallenPaladins_Statue : Destructible
    {
        public Destructible_FallenPaladins_Statue(PhysicsGameScreen screen, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 16;
            screen_source = screen;

            //Texture load AnimInfo
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/lightboss2/statue", 28, 2, 36, 2, 5, 4, new Vector2(14, 32), new Point(1, 0));
            // The idle animation is the standard one, registered with an origin of (14, 32) and
            // the frame given by the last argument.
            utm.SetStandardAnimation(texture_idle);

            //Death
            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            // A single volume of 0.2 applies to all five rock-break sounds.
            s_die_volume = .2f;

            base_density = 1;
            // A hundred million hit points, so in practice it does not break. Setting current_hp
            // and max_hp to the same value makes it start at full health.
            base_hp = 100000000;
            current_hp = base_hp;
            max_hp = base_hp;

            //Collision Body
            body = BodyFactory.CreateCircle(screen_source.World, .5f, 1);
            // As a static body it is not pushed by collisions and acts like a wall.
            body.IsStatic = true;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9;

            // Collision handlers on other bodies reach this object through UserData.
            body.UserData = this;

            //HPBar
            hp_bar_enabled = false;
        }
    }
}
