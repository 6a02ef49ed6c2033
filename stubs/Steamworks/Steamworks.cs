// Stand-in for the Steamworks client API: it answers as when no Steam client is running, so
// SteamAPI.Init() is false and the game takes its own no-Steam path.
namespace Steamworks
{
    public struct CSteamID
    {
        public ulong m_SteamID;

        public CSteamID(ulong id)
        {
            m_SteamID = id;
        }

        public override string ToString()
        {
            return m_SteamID.ToString();
        }
    }

    public static class SteamAPI
    {
        /// <summary>No Steam client to connect to: always false.</summary>
        public static bool Init()
        {
            return false;
        }
    }

    public static class SteamUser
    {
        /// <summary>No one is signed in: the empty id 0.</summary>
        public static CSteamID GetSteamID()
        {
            return new CSteamID(0);
        }
    }

    public static class SteamUtils
    {
        /// <summary>No client UI language: the client's default, "english".</summary>
        public static string GetSteamUILanguage()
        {
            return "english";
        }
    }
}
