/*
 * Implements a spell that scatters caltrops around a chosen point. Shoot checks readiness and the
 * target position, then queues 18 delayed MakeCaltrop calls on a Script added to the screen. Each
 * call spawns one caltrop bullet near the target and adds it to this spell's bullets. Setup loads
 * a single sprite that every caltrop reads when it draws itself.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_Caltrops : Spell
    {
        /// <summary>
        /// The cooldown component; 0 and 1 are the slow's duration and strength.
        /// </summary>
        private const int CUSTOM2 = 2;

        public FarseerPhysics.SamplesFramework.Sprite sprite;

        public Spell_Caltrops(Updatable owner, bool setup, int unique_id_override)
            : base(185, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/caltrop_place");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/caltrops_trigger");
            s_explode_volume = 0.1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/caltrops_place");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/caltrops_shoot");

            //sprite
            sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/caltrop"));
        }

        public override float GetCurrentCooldown()
        {
            // The cooldown is component 2 scaled by the owner's cooldown value, or by 1 with no
            // owner: component 10 with an owner value of 0.8 gives 8.
            return GetComponent(this, CUSTOM2) * ((owner == null) ? 1 : owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The cast position is limited to the range of bullet entry 132, which
            // Spell_Caltrops_Bullet uses. A zero vector means there is no position, and the cast
            // returns 0.
            Vector2 position = GetInstantCastPosition(MasterSpellObject.master_bullet_list[132].range);

            if (position == Vector2.Zero)
                return 0;

            // All 18 caltrops share this one cast data, captured at cast time.
            SpellCastData cast_data = CreateSpellCastData();

            //delayed
            int count = 18;
            float delay = 0.05f;

            Script script = new Script();

            // Calls are scheduled at 0, 0.05, … 0.85 seconds, so the 18 drops land within one
            // second.
            for (int i = 0; i < count; i++)
            {
                CaltropsData data;
                data.position = position;
                data.cast_data = cast_data;

                script.AddFunction(MakeCaltrop, delay * i, data, false);
            }

            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }

        private void MakeCaltrop(RunersTime time, object data)
        {
            CaltropsData d = (CaltropsData)data;

            float range = 6f;

            // Each caltrop lands at a random point within 6 units of the cast point.
            Vector2 position = uber_Misc.RandomPointInCircle(d.position, range);

            screen_source.TriggerPEMParticle(particle_trail, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(position));

            Spell_Caltrops_Bullet b = new Spell_Caltrops_Bullet(this, position, -1, d.cast_data);
            b.FinalizeSetup();
            bullets.Add(b);
        }

        /// <summary>
        /// The script's object argument boxes this struct and MakeCaltrop unboxes it, so each
        /// scheduled call gets its own copy.
        /// </summary>
        struct CaltropsData
        {
            public SpellCastData cast_data;
            public Vector2 position;
        }
    }
}
