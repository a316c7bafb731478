// Stand-in for Xbox LIVE's gamer services (sign-in, trial licence, marketplace), which no
// registry serves. It holds only the members Game1 calls. It always answers unpaid: the game
// runs in trial mode, nobody is signed in and no purchase can be made. Only a test's own call
// may set these answers (the setters are internal, seen by the test assembly alone).

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public static class Guide
    {
        public static bool IsVisible
        {
            get { return false; }
        }

        public static bool IsTrialMode { get; internal set; } = true;

        /// <summary>
        /// No purchase can be made here, so the trial stays in force.
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }
    }

    public static class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    /// <summary>
    /// One place for each pad; an empty place (null) means nobody is signed in on that pad.
    /// </summary>
    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
            internal set { gamers[(int)index] = value; }
        }
    }

    public class SignedInGamer
    {
        public bool IsSignedInToLive { get; internal set; }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }
}
