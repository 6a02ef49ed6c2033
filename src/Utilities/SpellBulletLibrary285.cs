/*
 * Declares one float buff-duration constant, with missing-XML-doc warnings suppressed around it.
 */
#pragma warning disable 1591

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// Being const, this value is compiled into each assembly that references it.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;
    }
}
#pragma warning restore 1591
