using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Runers.Framework
{
  /// <summary>
  /// Button states recognized by Windows forms.
  /// </summary>
  public enum MouseButtons
  {
    /// <summary>
    /// The order fixes the integer values, so do not reorder if values are stored or cast.
    /// </summary>
    LeftButton,
    MiddleButton,
    RightButton,
    ExtraButton1,
    ExtraButton2
  }
}
