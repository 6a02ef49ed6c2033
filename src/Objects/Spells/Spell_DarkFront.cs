/*
 * A spell that lays a line of buff placers in front of the caster, one every 0.4 seconds. Shoot
 * builds one delegate and queues it in a Script once per shot, with the shot count taken from
 * component 0 and rounded. Each call gets the caster's position and rotation packed into a
 * Vector3, taken at cast time. So every placer lands relative to where the caster stood when
 * casting, not where the caster is later. All placers share one SpellCastData.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_DarkFront:Spell
    {
        public Spell_DarkFront(Updatable owner, bool setup,
            int unique_id_override) :base(270, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_front");
            s_fire_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/dark_front", ScreenSystem.ParticleDepth.UnderObjects);
        }

		public override float Shoot()
		{
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // Half the random sideways spread and half the forward distance of each placer from
            // the cast position.
            float line_width = 20;

            // Created once, so every delayed placer uses the same cast data.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction func = delegate(RunersTime time, object data)
            {
                // Before rotation, the offset is up to 20 units to either side and 40 units
                // forward.
                Vector2 offset = new Vector2(Globals.RandomFloatBetween(-line_width, line_width), line_width * 2);
                // X and Y carry the caster's position and Z its rotation in radians, as packed in
                // the loop below.
                Vector3 d = (Vector3)data;
                Vector2 v = new Vector2(d.X, d.Y);
                // Turned about the cast position by the rotation plus a quarter turn, converted to
                // degrees as RotateAboutOrigin takes them.
                offset = uber_Misc.RotateAboutOrigin(v + offset, v, MathHelper.ToDegrees(d.Z + MathHelper.PiOver2));

                Spell_DarkFront_Buff_Placer placer = new Spell_DarkFront_Buff_Placer(this,
                                                    offset, d.Z, -1, cast_data);
                placer.FinalizeSetup();

                screen_source.objects.Add(placer);
            };

            // A component of 3 gives three placers.
            int shots = uber_Misc.Round(GetComponent(this, 0));

            Script script = new Script();

            for(int i=0;i<shots;i++)
            {
                // Delays are 0, 0.4, 0.8 and so on; the Vector3 is built now, freezing the
                // caster's position and rotation.
                script.AddFunction(func, i * 0.4f, new Vector3(owner.body.Position.X, owner.body.Position.Y, owner.body.Rotation), false);
            }

            // The script has to be in the object list to run its queued calls.
            screen_source.objects.Add(script);            

            return GetCurrentGlobalCooldown();
		}
	}
}
