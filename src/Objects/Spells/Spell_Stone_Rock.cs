/*
 * Defines a static destructible rock that Spell_Stone places at a given position. The constructor
 * picks one of four stone sprites at random, registers a death particle and five break sounds, and
 * gives the rock 10 hit points. It then builds a static body from the same sprite path, sized from
 * the spell's component 0 and bullet size.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using ProjectMercury.Renderers;
using ProjectMercury;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Stone_Rock : Destructible
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Stone_Rock(Spell_Stone source, Vector2 position, int unique_id_override) : base(unique_id_override)
        {
            unique_object_id = 5;
            screen_source = source.screen_source;
            spell_source = source;
            string s = "";
            // A draw of 0 to 3 selects stone1 to stone4.
            int r = Globals.RandomInt(4);
            switch (r)
            {
                case 0:
                    s = "SpellSprites/stone1";
                    break;
                case 1:
                    s = "SpellSprites/stone2";
                    break;
                case 2:
                    s = "SpellSprites/stone3";
                    break;
                case 3:
                    s = "SpellSprites/stone4";
                    break;
            }
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { s });
            utm.SetStandardAnimation(texture_idle);
            // Particles
            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            // Sound Effects
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;
            base_density = 1f;
            base_hp = 10;
            current_hp = base_hp;
            max_hp = current_hp;
            // The size is component 0 times the spell's bullet size. visual_scale divides it by
            // component 0's value at 0; for example, 1.5 / 1 gives 1.5.
            scale = GetCurrentBulletSize();
            visual_scale = scale / spell_source.spell_data.component_data[0].calculation_function(0);
            body = screen_source.LoadBodyFromTexture(s, base_density, scale);
            // The body is static, so physics does not move it away from the given position.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9;
            // UserData points back at this rock, so collision code can cast the body to its owning
            // object, as the bullets in this folder do with ((Updatable)b.Body.UserData).
            body.UserData = this;
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletSize();
        }
        #endregion
    }
}
