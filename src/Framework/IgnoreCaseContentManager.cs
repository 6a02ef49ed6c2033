using System;
using System.IO;
using Microsoft.Xna.Framework.Content;

namespace Runers.Framework
{
    /// <summary>
    /// Loads assets whatever the case of their names. The code names some assets in more than one
    /// case (sfx/spells/Kindle_shoot and sfx/spells/kindle_shoot, SpellSprites and spellsprites),
    /// which a case-insensitive file system allows; the content folder holds one casing of each.
    /// </summary>
    public class IgnoreCaseContentManager : Microsoft.Xna.Framework.Content.ContentManager
    {
        public IgnoreCaseContentManager(IServiceProvider services, string root_directory)
            : base(services, root_directory)
        {
        }

        protected override Stream OpenStream(string assetName)
        {
            try
            {
                return base.OpenStream(assetName);
            }
            catch (ContentLoadException)
            {
                string[] parts = (assetName + ".xnb").Replace('\\', '/').Split('/');
                string path = Find(Path.Combine(AppContext.BaseDirectory, RootDirectory), parts, 0);
                if (path == null)
                    throw;
                return File.OpenRead(path);
            }
        }

        /// <summary>
        /// Follows parts[i..] down from dir, trying every entry that matches ignoring case, since
        /// one folder name can stand on disk in more than one case (UI/Inventory and UI/inventory).
        /// </summary>
        static string Find(string dir, string[] parts, int i)
        {
            if (i == parts.Length)
                return File.Exists(dir) ? dir : null;
            if (!Directory.Exists(dir))
                return null;
            foreach (string entry in Directory.EnumerateFileSystemEntries(dir))
            {
                if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
                {
                    string found = Find(entry, parts, i + 1);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
