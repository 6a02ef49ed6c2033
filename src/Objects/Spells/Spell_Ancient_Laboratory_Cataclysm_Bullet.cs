/*
 * Bullet for bullet entry 241 that explodes once in FinalizeSetup. AOEHit runs a callback on
 * targets within the bullet's current size of its position; the callback applies the hit and then
 * pushes the target away. The explosion particle and a red LightningDrawer circle of the same
 * radius are added afterwards. The constructor places the body at the given origin and plays the
 * spell's fire sound.
 */
namespace Runers.Objects.Spells {
    class Spell_Ancient_Laboratory_Cataclysm_Bullet : Bullet {
        public Spell_Ancient_Laboratory_Cataclysm_Bullet(Spell spell_source, Microsoft.Xna.Framework.Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(241, unique_id_override, spell_source, cast_data) {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            body.Position = origin;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void FinalizeSetup() {
            UberLibrary.uber_Misc.AOEFunction func = new UberLibrary.uber_Misc.AOEFunction((source, target) => {
                target.OnHit(this);
                // OnHit can remove the target or clear its body, so the push is applied only if
                // the target is still present.
                if (!target.remove_me && target.body != null) {
                    Microsoft.Xna.Framework.Vector2 v = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                    // The push grows with this bullet's density. For example, a current_density of
                    // 2 scales the direction vector by 10.
                    target.body.ApplyLinearImpulse(Microsoft.Xna.Framework.Vector2.Multiply(v, current_density * 5), body.Position);
                }
            });

            UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, func, GetPotentialAllVictimTypes());

            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);

            Utilities.LightningDrawer ld = new Utilities.LightningDrawer(screen_source);
            ld.AddCircle(body.Position, current_bullet_size, 2, Microsoft.Xna.Framework.Color.Red, 80, 40);
            screen_source.objects.Add(ld);
        }
    }
}
