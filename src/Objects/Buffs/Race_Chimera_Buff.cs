/*
 * A buff tied to the player's race that, when Reaction runs, may cast a fresh copy of a spell from
 * the master spell list against the target. The copy is queued behind a short Script delay and
 * only fires if its owner still has a body at that moment. The chimera particle id registered in
 * the constructor is carried into clones, and Reaction reads it back through a cast of the passed
 * buff.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Race_Chimera_Buff : Buff
    {
        /// <summary>
        /// Stays -1 until the constructor registers the chimera particle; Reaction uses this id for
        /// the burst at the caster's position.
        /// </summary>
        int trigger_particle = -1;
        public Race_Chimera_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceChimeraBuff];
            source_type = Utilities.UpdatableType.Player;
            this.source = source;
            // The as-cast requires source to be a Player; any other Updatable gives null here and
            // the property access throws.
            source_string = "Player's " + (this.source as Player).player_race.benefit_title;
            trigger_particle = source.screen_source.RegisterPEMParticle("particles/xml/chimera");
        }
        public override Buff Clone()
        {
            Race_Chimera_Buff newB = new Race_Chimera_Buff(source);
            // The constructor registers the particle again, so this line sets the clone's id to
            // match this buff's id.
            newB.trigger_particle = trigger_particle;
            Copy(newB);
            return newB;
        }

        public static void Reaction(Buff b, Updatable target, ref Updatable source)
        {
            // The spell only triggers when Globals.RandomInt(100) comes back below 7.
            if (Globals.RandomInt(100) < 7)
            {
                // The master spell list is indexed by the source's unique_object_id, and target is
                // passed to CreateInstance.
                Spell theSpell = MasterSpellObject.master_spell_list[source.unique_object_id].CreateInstance(target, true, -1);
                ScriptFunction reaction = (time, data) =>
                {
                    // The owner or its body can be gone by the time the delayed function runs, so
                    // shooting is skipped in that case.
                    if (theSpell.owner != null && theSpell.owner.body != null)
                    {
                        theSpell.Shoot();
                        theSpell.screen_source.TriggerPEMParticle(((Race_Chimera_Buff)b).trigger_particle, theSpell.owner.MyPositionInPixels);
                    }
                };
                Script s = new Script();
                s.AddFunction(reaction, .1f, null, false);
                // Both the Script and the spell go into the screen's object list, which is how
                // they get their updates.
                target.screen_source.objects.Add(s);
                target.screen_source.objects.Add(theSpell);
            }
        }
    }
}
