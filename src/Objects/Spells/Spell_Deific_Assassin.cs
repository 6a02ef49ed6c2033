/*
 * A class spell whose Setup registers air-wave sound and particle effects and adds a
 * Spell_Deific_Assassin_Buff to its caster buffs. Its static PerformAOE hits one target and shoves
 * it away from the source. aoe_radius is static, so every instance shares one value.
 */
using Runers;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_Deific_Assassin : Spell
    {
        #region Spell Setup Functions

        public Spell_Deific_Assassin(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ClassDeificAssassin, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
            // The buff is added only while BuffsNotSetup returns true.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Buffs.Spell_Deific_Assassin_Buff(this));
        }
        #endregion

        #region Timed Calculation Functions

        static public float aoe_radius = 3;

        static public void PerformAOE(Updatable source, Updatable target)
        {
            // OnHit runs for every target other than the source. The push follows only when OnHit
            // returns true, the target is not marked remove_me and it still has a body.
            if (target != source && target.OnHit(source) && !target.remove_me && target.body != null)
            {
                // The source-to-target vector is scaled by 4 and applied as an impulse at the
                // source's position.
                Vector2 repel_vector = UberLibrary.uber_Misc.GetVectorToVector(source.body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(repel_vector, 4), source.body.Position);
            }
        }
        #endregion
    }
}
