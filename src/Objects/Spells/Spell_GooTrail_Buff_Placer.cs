/*
 * Buff placer of type 85 set at a given position. It applies the goo-trail buff on contact,
 * carries a light, and while not removed re-triggers the source spell's puddle particle every 0.08
 * seconds.
 */
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_GooTrail_Buff_Placer : BuffPlacer
    {
        System.TimeSpan particle_tick_time = System.TimeSpan.Zero;

        public Spell_GooTrail_Buff_Placer(Spell spell_source, Vector2 position,int unique_id_override,SpellCastData cast_data)
            : base(85, spell_source,spell_source.screen_source,unique_id_override,cast_data)
        {
            applies_on_contact.Add(new Buffs.Spell_GooTrail_Buff(this));
            body.Position = position;
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.LightBlue, 5f, 1f, ShadowType.Occluded, true, true);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // base.Update runs first and may set remove_me, so a removed placer emits no more
            // particles.
            if(!remove_me)
            {
                if(uber_Misc.has_time_expired(.08f,particle_tick_time,time))
                {
                    // The tick is reset to the current game time, which spaces the puddle
                    // particles 0.08 seconds apart.
                    particle_tick_time = time.gameTime;
                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);
                }
            }
        }
    }
}
