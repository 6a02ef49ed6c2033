/*
 * A static thorn bush obstacle placed by a spell. It registers its sprite, a death particle and
 * five break sounds, and starts with 10 HP. It builds a 0.9 by 0.9 static rectangle at the given
 * position in collision category 9, wired to the base collision handler. Entities it contacts are
 * hit by the bush itself through EntityContact, and a thorn bush buff sits in its on-touch list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_ThornBush_Destructible : Destructible
    {
        public Spell_ThornBush_Destructible(Spell source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            this.unique_object_id = 7;

            this.screen_source = source.screen_source;
            this.spell_source = source;

            //Animation Init
            this.texture_idle = utm.RegisterAnimation(screen_source.ScreenManager,
                    "SpellSprites/thorn_bush");
            utm.SetStandardAnimation(texture_idle);

            //Sounds n particles
            this.death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            this.s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            this.s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            this.s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            this.s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            this.s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            this.s_die_volume = 0.2f;

            name = "Thorn Bush";
            base_density = 1.0f;
            base_hp = 10;
            // Current and max HP both start from base_hp, so the bush spawns at full health.
            current_hp = base_hp;
            max_hp = current_hp;

            body = BodyFactory.CreateRectangle(screen_source.World, 0.9f, 0.9f, base_density, position);
            body.IsStatic = true;
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            // UserData points back to this object so collision code can get it from a fixture.
            body.UserData = this;

            this.entity_contact_function = this.EntityContact;

            //Apply buff to self
            this.applies_on_touch.Add(new Buffs.Spell_ThornBush_Buff(this));
        }

        public void EntityContact(Entity e)
        {
            // The bush itself is the hit source passed to the entity.
            e.OnHit(this);
        }
    }
}
