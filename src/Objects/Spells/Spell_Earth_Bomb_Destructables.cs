/*
 * Creates the static stone left behind by an earth bomb spell. It picks one of four stone sprites
 * at random and uses the same file for its idle animation and for its physics body shape, sized by
 * the spell's current bullet size. The stone has 10 hit points, rock hit and break sounds, a death
 * particle, and a collision handler attached to its body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Earth_Bomb_Destructables : Destructible
    {
        public Spell_Earth_Bomb_Destructables(
                Spell_Stone source,
                Vector2 position,
                int unique_id_override
            ) : base(unique_id_override)
        {
            // The object id is fixed at 19, whatever override is passed to the base constructor.
            unique_object_id = 19;

            screen_source = source.screen_source;
            spell_source = source;

            string file = "";
            // Only results 0 to 3 set a file; any other value would leave the file name empty.
            int random = Globals.RandomInt(4);
            switch (random)
            {
                case 0: file = "SpellSprites/stone1"; break;
                case 1: file = "SpellSprites/stone2"; break;
                case 2: file = "SpellSprites/stone3"; break;
                case 3: file = "SpellSprites/stone4"; break;
            }

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { file });
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            //load up sounds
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
            // Hit sounds are played through OnHitSoundFunction3, drawing on the three registered
            // hit effects.
            on_hit_sound_function = OnHitSoundFunction3;

            base_density = 1f;
            base_hp = 10f;
            // The stone starts at full health: both current and maximum are 10.
            current_hp = base_hp;
            max_hp = current_hp;

            scale = GetCurrentBulletSize();

            // Visual scale is the physical size relative to the spell's first component value at
            // zero. For example, a scale of 2 over a component value of 1 gives 2.
            visual_scale = scale / spell_source.spell_data.component_data[0].calculation_function(0);

            // The body's shape comes from the same sprite file, so the collision outline matches
            // the chosen stone.
            body = screen_source.LoadBodyFromTexture(file, 1f, scale);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            // UserData points back to this object, so collision handlers can find the destructible
            // from the body.
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;
        }
    }
}
