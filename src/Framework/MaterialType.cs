using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Steamworks;
using Runers.Utilities;

namespace Runers.Framework
{
  /// <summary>
  /// Pattern drawn on blob surfaces. Blank means no pattern image.
  /// </summary>
  public enum MaterialType
  {
    Blank, // No blob material image
    Dots, // A dotted pattern
    /// <summary>
    /// The comment describes dots, but this value names a square pattern.
    /// </summary>
    Squares, // A dotted pattern
    Waves, // A pattern like waves
    Pavement, // Stone like
  }
}
