/*
 * Holds a status check that counts only positive ResponseStatus values as success, plus a Player
 * type built purely from its base profile.
 */
using System.Runtime.CompilerServices;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public class CommonTypesUtil
    {
        public static bool StatusIsSuccess(ResponseStatus status)
        {
            // Casts the enum to int, so zero and every negative member count as failure.
            return (int)status > 0;
        }
    }
}
namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Storage class for holding Player data.
    /// </summary>
    public class Player : PlayGamesUserProfile
    {
        internal Player(string displayName, string playerId, string avatarUrl) : base(displayName, playerId, avatarUrl)
        {
        }
    }
}
