// Stand-in for XNA's GamerServices (Xbox LIVE sign-in and marketplace), which MonoGame lacks.
// Nobody signs in and nothing can be bought: the game stays a trial. Only a test's own call
// may set IsTrialMode to false (the setter is internal, visible to the tests alone).
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }

    public static class Guide
    {
        static bool isTrialMode = true;

        public static bool IsTrialMode
        {
            get { return isTrialMode; }
            internal set { isTrialMode = value; }
        }

        // Es gibt keinen Anmeldedienst: niemand meldet sich an
        public static void ShowSignIn(int paneCount, bool onlineOnly) { }

        // Es gibt keinen Marktplatz: nichts wird gekauft
        public static void ShowMarketplace(PlayerIndex player) { }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer
    {
        public bool IsSignedInToLive { get { return false; } }
        public bool IsGuest { get { return false; } }
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index] { get { return null; } }
    }
}
