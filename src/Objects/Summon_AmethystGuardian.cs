/*
 * Stationary summon created by a spell, with hp taken from spell component 0. Its body is a static
 * circle in collision category Cat9. The constructor loads a behavior manager that never moves and
 * casts Spell_AmethystGuardiansPower at the closest hostile, using Player affiliation. Each Update
 * runs the behaviors, calls Die once 10 time units have passed since spawn, and updates its spells
 * by hand. GetCurrentCooldown returns a fixed 1.
 */
#region File Description
#endregion
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers.Objects.Spells;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using ProjectMercury.Emitters;
using ProjectMercury;

using Krypton;
using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using UberLibrary;

#endregion

namespace Runers.Objects
{
    class Summon_AmethystGuardian : Destructible
    {
        /// <summary>
        /// The caster of the spell that summoned this guardian.
        /// </summary>
        Updatable owner;
        /// <summary>
        /// Game time at construction, used for the 10-unit lifetime check in Update.
        /// </summary>
        TimeSpan spawn_time = TimeSpan.Zero;

        public Summon_AmethystGuardian(Spell source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            // The buff list is created here.
            buffs = new List<Buff>();
            owner = source.owner;
            name = "Amethyst Guardian";
            unique_object_id = 9;
            screen_source = source.screen_source;
            spell_source = source;
            spawn_time = screen_source.time.gameTime;

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "SpellSprites/amethyst_guardian" });
            // The sprite ignores the body's rotation.
            utm.animations[texture_idle].use_body_rotation = false;
            utm.SetStandardAnimation(texture_idle);

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1;
            // Hp comes from component 0 of the summoning spell, so spell_source must be set first,
            // as it is above.
            base_hp = GetComponent(spell_source, 0);
            current_hp = base_hp;
            max_hp = current_hp;
            // A Farseer circle body with radius 0.5 and density 1.0.
            body = BodyFactory.CreateCircle(screen_source.World, 0.5f, 1.0f);
            body.IsStatic = true;
            body.FixedRotation = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;

            // Called last, so FinishInit receives an object whose body and stats are already set.
            LoadBehaviors();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            // Targets the closest hostile while treating affiliation as Player.
            bm.behaviors[0].new_target_override_affiliation = UpdatableType.Player;
            bm.behaviors[0].can_move = false;


            // The guardian itself is passed as the spell's owner.
            bm.AddSpell(new Spell_AmethystGuardiansPower(this, false, -1), 1, 0, -1, -1, 0, 1);
            bm.FinishInit(this);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            bm.ApplyBehaviors(time);
            // Die is called once the time since spawn_time passes 10; the spell loop below still
            // runs in the same update.
            if (uber_Misc.has_time_expired(10.0f, spawn_time, time))
            {
                Die();
            }

            // The guardian's spells are updated here, right after ApplyBehaviors.
            for (int i = 0; i < bm.spells.Count; i++)
            {
                bm.spells[i].spell.Update(time);
            }
        }

        /// <summary>
        /// Spells that scale by their owner's GetCurrentCooldown, as Spell_Diamond_Shock does, get
        /// a factor of 1 from this guardian.
        /// </summary>
        public override float GetCurrentCooldown()
        {
            return 1.0f;
        }

    }
}
