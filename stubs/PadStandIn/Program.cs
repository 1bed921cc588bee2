// Starts the real game exactly as Program.Main does, with the pad stand-in (VirtualPad) added:
// the Xbox 360 controller is a device this machine lacks. Commands come from standard input.
using System;

namespace BelriZa
{
    static class PadStandIn
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Components.Add(new VirtualPad(game, Console.In));
                game.Run();
            }
        }
    }
}
