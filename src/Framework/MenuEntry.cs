namespace Runers.Framework
{
  /// <summary>
  /// Types of menu entries.
  /// </summary>
  public enum EntryType
  {
    /// <summary>
    /// Screen is the only type a menu can navigate to.
    /// </summary>
    Screen, // Valid target for screen navigation.
    Separator, // Empty vertical space.
    /// <summary>
    /// The menu expects one exit item at the top level.
    /// </summary>
    ExitItem // We expect to find only one of these in the top level.
  }

  /// <summary>
  /// Defines an entry in the quick start menu.
  /// </summary>
  public interface IDemoScreen
  {
    // Returns the title.
    string GetTitle();

    // Returns the propmt.
    string GetDetails();
  }
}
