/*
 * Fires a timed volley of arrow bullets. Shoot picks a pattern, and the fan pattern queues 110
 * delayed ShootArrow calls on a Script that is added to the screen's objects. Each queued call
 * carries an ArrowShotCastData with its direction and the cast data captured when the spell was
 * cast. It spawns one Spell_Arrow_Shot_Bullet only if the owner still has a body at that moment.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Arrow_Shot : Spell
    {
        public Spell_Arrow_Shot(Updatable owner, bool setup, int unique_id_override)
            : base(415, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_shoot");
            s_fire_volume = 0.045f;
            s_fire_cooldown = 2;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ranger_explode");
            s_explode_volume = 0.06f;
            s_explode_cooldown = 2;
            particle_explosion = screen_source.RegisterPEMParticle("particles/class/ranger_explode");
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/arrow");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            switch (Globals.RandomInt(1))
            {
                // Case 0 builds the ten-wave fan below.
                case 0: ShootType1(); break;
                case 1: ShootType2(); break;
                case 2: ShootType3(); break;
            }
            return GetCurrentGlobalCooldown();
        }
        /// <summary>
        /// Queues ten waves at delays of 0.2 times the wave index (0 to 1.8), each of 11 arrows
        /// spaced 0.19 rad apart, from -0.95 to +0.95 rad around rot. rot advances 0.03 rad before
        /// each wave, so the first wave centers on the cast rotation + 0.03 and the last on + 0.30.
        /// </summary>
        void ShootType1()
        {
            float rot = owner.body.Rotation;
            // One cast data object is created at cast time and shared by all 110 arrows.
            SpellCastData cast_data = CreateSpellCastData();
            Script sr = new Script();
            for (int a = 0; a < 10; a++)
            {
                rot += 0.03f;
                for (int i = -5; i < 6; i++)
                {
                    ArrowShotCastData casting_data = new ArrowShotCastData();
                    casting_data.cast_data = cast_data;
                    casting_data.direction = rot + i * 0.19f;
                    sr.AddFunction(ShootArrow, ((float)a * 0.2f), casting_data, false);
                }
            }
            screen_source.objects.Add(sr);
        }
        void ShootType2()
        {

        }
        void ShootType3()
        {

        }
        /// <summary>
        /// Script callback. Because the owner and body check happens when the call fires, arrows
        /// whose owner has lost its body by then are not spawned.
        /// </summary>
        void ShootArrow(RunersTime time, object data)
        {
            ArrowShotCastData shoot = data as ArrowShotCastData;
            if (shoot != null && owner != null && owner.body != null)
            {
                Spell_Arrow_Shot_Bullet arb = new Spell_Arrow_Shot_Bullet(this, shoot.direction, -1, shoot.cast_data);
                arb.FinalizeSetup();
                bullets.Add(arb);
            }
        }
        /// <summary>
        /// Passes each arrow's direction and the shared cast data through the script's object-typed
        /// argument.
        /// </summary>
        internal class ArrowShotCastData
        {
            public float direction;
            public SpellCastData cast_data;
        }
    }
}
