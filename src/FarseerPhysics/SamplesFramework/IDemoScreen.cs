using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace FarseerPhysics.SamplesFramework
{
    //The base interface every demo screen needs to implement.
    public interface IDemoScreen
    {
        /// <summary>
        /// Both members return plain strings, which implementers supply for their screen.
        /// </summary>
        string GetTitle();
        string GetDetails();
    }

    /// <summary>
    /// Describes the type of a menu entry.
    /// </summary>
    public enum EntryType
    {
        Screen,
        Separator,
        ExitItem
    }
}
