/*
 * Wraps one texture in a uber_Image and drives it as an updatable. Each update advances the image
 * with converted game time and flags the object for removal once the image reports it has expired.
 * Each draw opens and closes its own sprite batch with the resolution transform. It draws through
 * the camera when the image uses simulation units, and directly otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    /// <summary>
    /// A class that stores objects for drawing. Can be scaled, rotated, etc.
    /// </summary>
    public class UpdatableImage:Updatable
    {
        public uber_Image image;

        public UpdatableImage(Runers.ScreenSystem.PhysicsGameScreen source, Texture2D texture)
        {
            this.updatable_type = UpdatableType.Image;
            remove_me = false;
            active = Runers.Utilities.Enums.ActiveState.Active;
            screen_source = source;
            image = new uber_Image(new Texture2D[] { texture });
        }

        public override void Update(RunersTime time)
        {
            if (remove_me)
                return;

            // Once expired, the object is flagged for removal, after which both Update and Draw
            // return early.
            image.Update(RunersTime.MakeGameTime(time));

            if (image.expired)
                remove_me = true;
        }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
                return;

            // Every instance begins and ends its own batch, so it needs no batch already open.
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix());

            if (image.is_sim_units)
                image.Draw(screen_source.ScreenManager.SpriteBatch, screen_source.Camera);
            else
                image.Draw(screen_source.ScreenManager.SpriteBatch);

            screen_source.ScreenManager.SpriteBatch.End();
        }
    }
}
