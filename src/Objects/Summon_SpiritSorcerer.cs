using System;
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;
using UberLibrary;

namespace Runers.Objects
{
    /// <summary>
    /// Stationary summon that fights beside its caster. It takes the caster's side and dies on its
    /// own after 7.5 seconds.
    /// </summary>
    class Summon_SpiritSorcerer : Enemy
    {
        //Data decl
        Updatable owner; // Owner of summon
        TimeSpan spawn_time = TimeSpan.Zero;
        //Data decl END

        public Summon_SpiritSorcerer(PhysicsGameScreen source, Updatable caster, int unique_id_override) : base(source, unique_id_override)
        {
            // The caster's body is read again in LoadContent, so the caster must have a body
            // before LoadContent runs.
            owner = caster; //Accessed by enemy AI script
            name = "Spirit Sorcerer";
            unique_object_id = 64;

            //Base stats:
            base_move_speed = 0; //DO NOT MOVE
            //Not important
            base_hp = 0.1f;
            //MUST BE SET REGARDLESS - 0 to accept changes to stats
            base_density = 1;
            // The summon inherits the caster's type and is treated like the caster.
            updatable_type = caster.updatable_type;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // The lifetime is counted from LoadContent, not from construction.
            spawn_time = screen_source.time.gameTime;

            ////Common Enemy data decl BEGIN///////////////////////////////////////
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die"); //Registers the ParticleEffect called part and returns it

            //SFX
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/spells/spirit_sorcerer_die");

            //DATA REGISTRATION, CREATION
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/spirit_sorcerer_sheet", 28, 36, 2, 1, new Point[] { new Point(1, 0) });
            utm.SetSpeed(texture_down, 0.13f); //This speed controls the time between frames are displayed. The standard is 16 updates per second.

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/spirit_sorcerer_sheet", 28, 36, 2, 1, new Point[] { new Point(0, 0) });
            utm.SetPause(texture_cast_down, 20);

            utm.SetStandardAnimation(texture_down);
            ////Common Enemy data decl END/////////////////////////////////////////

            //Function assignments
            die_sound_function = DieSoundFunction1;
            spell_cast_texture_function = SpellCastTextureFunction1D;

            ////BODY DECL BEGIN
            body = BodyFactory.CreateCircle(screen_source.World, .5f, 1f);
            body.IsStatic = false;
            body.FixedRotation = true;
            body.Friction = 0.20f;
            // Spawns 0.1 to the right of the caster so the two bodies do not start exactly
            // overlapped.
            body.Position = new Vector2(owner.body.Position.X + 0.1f, owner.body.Position.Y);
            body.LinearDamping = 5;
            // Same collision category as the owner, so opposing-side checks treat it as the
            // owner's ally.
            body.CollisionCategories = owner.body.CollisionCategories;
            body.OnCollision += CollisionEvent;
            body.OnSeparation += SeparationEvent;
            body.UserData = this; //Sets references to object for retrieval

            // Mass is recorded after the shape and density exist, because body.Mass depends on
            // them.
            base_mass = body.Mass;
            ////BODY DECL END

            //Final decl
            current_hp = base_hp;
            max_hp = current_hp; //Sets the maximum hp to the enemies starting hp

            // Stats are recalculated last so the zero move speed and other base values take effect
            // over defaults.
            RecalculateStats(); // Needed, otherwise move speed overwrites everything

        }

        public override void LoadBehaviors()
        {
            //Behaviors loads the fighting AI behavior
            bm = new BehaviorManager();
            bm.AddBehavior();

            // Targets the closest hostile and never moves. The spells are only cast from where it
            // stands.
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].can_move = false;
            // The second value is the pick weight: Corruption 1, Magic Missile 0.8, Growing Demise
            // 0.2. Each spell is built without its own setup and with id -1.
            bm.AddSpell(new Spell_Corruption(this, false, -1), 1f, 0.5f);
            bm.AddSpell(new Spell_MagicMissile(this, false, -1), 0.8f, 0.5f);
            bm.AddSpell(new Spell_Growing_Demise(this, false, -1), 0.2f, 0.5f);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Contacts after the body is gone are ignored and do not collide.
            if (body != null)
            {
                // Blocks and informs the AI on walls, pseudowalls, the player, Category.All, and
                // the opposite side. Same-side bodies pass through.
                if (b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat9 || //All, player, or wall
                            (b.Body.CollisionCategories == Category.Cat2 && body.CollisionCategories == Category.Cat4) || (b.Body.CollisionCategories == Category.Cat4 && body.CollisionCategories == Category.Cat2)   // Player-Enemy collision
                   || b.Body.CollisionCategories == Category.Cat10) //pseudowall
                {
                    bm.CollisionEvent(b);
                    return true;
                }

            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Checked every update after the base update. It can still fire on a frame where the
            // summon already acted.
            if (uber_Misc.has_time_expired(7.5f, spawn_time, time))
            {
                Die(); //Dies after 7.5 seconds
            }
        }

        public override void Draw(RunersTime time)
        {
            //SpriteBatch
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            //Animation drawn
            utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 150), 0, SpriteEffects.None, 0, 1);
            screen_source.ScreenManager.SpriteBatch.End();

        }

    }
}
