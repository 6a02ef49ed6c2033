using Runers.Utilities;

namespace Runers.Objects
{
    /// <summary>
    /// The larger, tougher kin of the Flame Voidling that the bestiary, the spawning pits and the
    /// living statues name (MasterEnemyList.FirebornVoidling); it fights as a Flame Voidling.
    /// </summary>
    class Enemy_Fireborn_Voidling : Enemy_Flame_Voidling
    {
        public Enemy_Fireborn_Voidling(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibraryFirebornVoidlingName;
            this.unique_object_id = 112;
            this.base_hp = 24.0f;
            this.body_size = 0.6f;
            this.xp = 8.0f;
        }
    }
}
