/*
 * Defines a buff placer, created at a given position, that applies an Icebolt buff on contact and
 * shows a puddle particle when it is created. Its size is fixed at 0.3 whatever the cast data
 * says.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_Icebolt_Bullet_Buff_Placer : BuffPlacer
    {
        // Constructor


        public Spell_SpeedBoss1_Icebolt_Bullet_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(12, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {

            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_Icebolt_Buff(this));


            // The position is set after the base constructor has run, because the body is read
            // here.
            body.Position = position;
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);

        }

        public override float GetCurrentBulletSize()
        {
            return 0.3f;
        }
    }
}
