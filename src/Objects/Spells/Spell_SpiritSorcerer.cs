/*
 * A summoning spell. An accepted cast spawns a Summon_SpiritSorcerer at the instant-cast point
 * within the current range and copies the spell's rune levels to it. The summon is registered as a
 * player summon or as a room enemy, with a particle and a sound at the spawn.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;


namespace Runers.Objects.Spells
{
    class Spell_SpiritSorcerer : Spell
    {
        public Spell_SpiritSorcerer(Updatable owner, bool setup, int unique_id_override) : base(236, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spirit_sorcerer_summon");
            this.s_fire_volume = 0.1f;
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spirit_sorcerer_summon");
        }

        public override float Shoot()
        {
            if(this.CheckReadyAndApplybuffs(true)==false)
            {
                return 0;
            }
            Vector2 position = this.GetInstantCastPosition(this.GetCurrentRange());
            Summon_SpiritSorcerer summon = new Summon_SpiritSorcerer(this.screen_source, (this.owner as Hittable), -1);
            // Ten rune levels, indices 0 to 9, are copied before LoadContent and FinalizeSetup
            // run.
            for (int i = 0; i < 10; i++)
            {
                summon.rune_levels[i] = this.GetCurrentRuneLevel(i);
            }
            summon.LoadContent();
            // body is used right after LoadContent, so LoadContent must have created it. The
            // position is fixed before FinalizeSetup and Activate.
            summon.body.Position = position;
            summon.FinalizeSetup();
            summon.Activate();
            this.screen_source.objects.Add(summon);
            // Player casters keep the summon in their summons list, and any other caster adds it
            // to the room's enemies.
            if (this.player_owner != null)
            {
                (this.owner as Player).summons.Add(summon);
            }
            else
            {
                this.screen_source.current_room.enemies.Add(summon);
            }

            this.screen_source.TriggerPEMParticle(this.particle_explosion, summon.MyPositionInPixels);
            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
