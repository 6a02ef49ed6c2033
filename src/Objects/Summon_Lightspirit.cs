/*
 * Defines a summoned light-emitting ally that belongs to a player. The constructor sets its stats
 * and light. LoadContent registers its effects and sounds, builds its body beside the owner, and
 * gives it one behavior: chase the closest hostile, hold about 5 units from it and strafe there.
 * Collisions are filtered by category, so some contacts feed the behavior manager and some bullets
 * pass through. Each update emits a particle at its position while it still has a body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Summon_Lightspirit : Enemy
    {
        public Player owner;
        /// <summary>
        /// Stays -1 until LoadContent registers the alive particle, which Update then triggers each
        /// frame.
        /// </summary>
        private int particle_alive = -1;

        public Summon_Lightspirit(PhysicsGameScreen source, Player caster, int unique_id_override)
            : base(source, unique_id_override)
        {
            owner = caster;

            name = "Lightspirit";
            unique_object_id = 64;
            base_move_speed = 5.0f;
            base_hp = 4.0f;
            base_density = 1.0f;
            updatable_type = UpdatableType.Player;

            body_size = 0.5f;
            LoadLight(this.screen_source, this.screen_source.mLightTexture, 200f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_explosion");
            particle_alive = screen_source.RegisterPEMParticle("particles/non_spell_xml/summon_lightspirit");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/summons/lightspirit_hit");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/summons/lightspirit_die");
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);

            CreateStandardBody();
            // Spawns 0.1 units right of the owner's body, so the owner and its body must exist
            // before LoadContent runs.
            body.Position = new Vector2(this.owner.body.Position.X + 0.1f, this.owner.body.Position.Y);
            // Puts the spirit in Cat2, the same category the bullet check below compares against
            // shooter_category.
            body.CollisionCategories = Category.Cat2;
            body.LinearDamping = 1.0f;
            RecalculateStats();

            bm = new BehaviorManager();
            bm.AddBehavior();
            // The single behavior targets the nearest hostile, keeps 5 units away and strafes once
            // there; zig_degrees is set while zigs is off.
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = false;
            bm.behaviors[0].preferred_distance = 5f;
            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].zig_degrees = 20;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Contacts with these categories, including other Cat2 bodies, are passed to the
            // behavior manager and resolved as solid.
            if (b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat4 || b.Body.CollisionCategories == Category.Cat2 || b.Body.CollisionCategories == Category.Cat9 || b.Body.CollisionCategories == Category.Cat10)
            {
                bm.CollisionEvent(b);
                return true;
            }

            if (b.Body.CollisionCategories == Category.Cat3)
            {
                // Cat3 bodies are read as Bullet user data; bullets pass through when their
                // shooter is Cat2 or the spirit is banished, and other bullets collide.
                if ((b.Body.UserData as Bullet).shooter_category == Category.Cat2 || IsBanished())
                {
                    return false;
                }
                return true;
            }
            // Any other category returns false, so the contact is not resolved.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The alive particle is only triggered while a body exists.
            if (body != null)
            {
                this.screen_source.TriggerPEMParticle(particle_alive, this.MyPositionInPixels);
            }
        }

    }// end class
}// end namespace
