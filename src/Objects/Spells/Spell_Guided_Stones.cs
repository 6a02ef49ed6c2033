/*
 * Defines a spell that fires five rock bullets along the owner's facing on each ready cast, each
 * nudged to a random offset so they spread. Setup registers the sounds, rock texture and explosion
 * particle. The fire sound plays once per cast, after all five bullets are added, and Shoot then
 * returns the global cooldown.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Guided_Stones : Spell
    {
        public Spell_Guided_Stones(Updatable owner, bool setup, int unique_id_override)
            : base(75, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/guided_stones_shoot");
            this.s_fire_volume = 0.10f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/guided_stones_explode");
            this.s_explode_volume = 0.10f;
            s_explode_cooldown = 1;
            this.texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/guided_stones_rock");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/guided_stones_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // All five bullets share the owner's rotation and differ only in their starting
            // offset.
            for (int i = 0; i < 5; i++)
            {
                Spell_Guided_Stones_Bullet cast = new Spell_Guided_Stones_Bullet(this, owner.body.Rotation, -1, null);

                // Each axis gets RandomFloat(2f) - 1, which centres the jitter on the spawn point.
                // For example, a roll of 1.5 shifts that axis by +0.5.
                cast.body.Position += new Vector2(Globals.RandomFloat(2f) - 1, Globals.RandomFloat(2f) - 1);
                // The offset is applied before FinalizeSetup, so each bullet starts from its
                // shifted position.
                cast.FinalizeSetup();
                bullets.Add(cast);
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, -0.5f, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
