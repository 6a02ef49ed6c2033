/*
 * Creates a static destructible spawned by a spell at a given position, with 10 base hp, a sapling
 * animation, five break sounds and a death particle, and it dies 60 after FinalizeSetup by
 * has_time_expired. The constructor builds the square body, links it back through UserData and
 * plays the spell's second fire sound. FinalizeSetup must then run to set hp and start the
 * lifetime clock.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using UberLibrary;
using Runers.Utilities;


namespace Runers.Objects.Spells
{
    class Spell_Saplings_Destructible : Destructible
    {
        /// <summary>
        /// Stays at its default zero until FinalizeSetup sets it, so the lifetime in Update depends
        /// on that call.
        /// </summary>
        System.TimeSpan spawn_time;

        public Spell_Saplings_Destructible(Spell source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 12;
            screen_source = source.screen_source;
            spell_source = source;
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/sapling");
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1f;
            base_hp = 10f; 

            // A 0.5 by 0.5 rectangle of density 1; static, so it stays at the given position.
            body = BodyFactory.CreateRectangle(screen_source.World, (0.5f), (0.5f), 1f);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            // UserData points back to this object so code holding only the body or fixture can
            // reach the sapling.
            body.UserData = this;

            // Uses the spell's second fire sound with its first fire volume.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire_volume, 0);

        }

        public override void FinalizeSetup()
        {
            // max_hp copies base_hp, so the sapling starts at full health, 10 of 10.
            current_hp = base_hp;
            max_hp = current_hp;
            spawn_time = screen_source.time.gameTime;

            base.FinalizeSetup();
        }

        public override void Update(RunersTime time)
        {
            // The base update runs first; the remove_me check then stops Die being called on an
            // object already marked for removal.
            base.Update(time);

            if (!remove_me && 
                uber_Misc.has_time_expired(60f, spawn_time, time))
            {
                Die();
                return;
            }
        }
    }
}
