/*
 * Implements Poisongedden, a spell that drops a series of poison bullets at random points in the
 * room after a single cast. Shoot builds one delegate that creates a bullet. It then schedules
 * that delegate on a Script at staggered times and hands the Script to the screen, which runs it
 * over the following frames.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_Poisongedden : Spell
    {
        /// <summary>
        /// The component the bullets of this spell and of its branch read for their size.
        /// </summary>
        public enum Spell_Poisongedden_AIFormulae
        {
            BULLET_SIZE = 1,
        }

        /// <summary>
        /// How many bullets each cast schedules.
        /// </summary>
        int numberOfExplosions = 10;


        public Spell_Poisongedden(Updatable owner, bool setup, int unique_id_override)
            : base(267, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;
            // A 1 second cooldown on the explode sound stops overlapping bullets from stacking it.
            // The negative pitch lowers the sound.
            s_explode_pitch = -.75f;

            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/poisongedden_shoot");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
                return 0;
            
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // Cast data is created once and shared by every scheduled bullet, so they all use the
            // stats from the moment of the cast.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction createbullet = new ScriptFunction(
                delegate(RunersTime time, object data)
                {
                    // The delegate runs later than Shoot, so the owner is checked again each time
                    // it fires.
                    if (owner != null)
                    {
                        Vector2 random_position = screen_source.current_room.RandomPointInRoom();
                        Spell_Poisongedden_Bullet poison_bullet = new Spell_Poisongedden_Bullet(this, random_position, -1, cast_data);

                        poison_bullet.FinalizeSetup();
                        bullets.Add(poison_bullet);
                    }
                });

            int i = uber_Misc.Round(numberOfExplosions);

            Script script = new Script();

            // Ten calls at 0.15 intervals, at times 0, 0.15 and so on up to 1.35.
            for(int int_temp = 0; int_temp < i; int_temp++)
            {
                script.AddFunction(createbullet, int_temp * .15f);
            }
            
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
