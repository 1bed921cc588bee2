// Stand-in for the Xbox 360 controller (a device this machine lacks): SDL's virtual game
// controller, attached as pad one, whose buttons and left stick are set from text commands,
// one per line, applied in order: "press A", "release A", "stick 0 -1", "wait 500".
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace BelriZa
{
    public class VirtualPad : DrawableGameComponent
    {
        // Dieselbe SDL-Kopie, die MonoGame geladen hat
        const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern void SDL_JoystickUpdate();

        // SDL-Reihenfolge der Knoepfe eines Game-Controllers
        static readonly Buttons[] buttonOrder = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back,
            Buttons.BigButton, Buttons.Start, Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder,
            Buttons.RightShoulder, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };

        // Ein Pad je Prozess, damit es immer Pad eins bleibt
        static IntPtr joystick;
        readonly ConcurrentQueue<string> commands = new ConcurrentQueue<string>();
        double waitTime;

        public VirtualPad(Game game, TextReader input) : base(game)
        {
            if (joystick == IntPtr.Zero)
            {
                joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
                Apply("release LeftTrigger");
                Apply("release RightTrigger");
            }
            if (input != null)
                new Thread(() => { string line; while ((line = input.ReadLine()) != null) commands.Enqueue(line); }) { IsBackground = true }.Start();
        }

        // Game1 ruft base.Update nur im Menue und im Spiel, base.Draw aber in jedem Frame
        public override void Draw(GameTime gameTime)
        {
            waitTime = Math.Max(0, waitTime - gameTime.ElapsedGameTime.TotalMilliseconds);
            string line;
            while (waitTime <= 0 && commands.TryDequeue(out line))
                Apply(line);
        }

        public void Apply(string command)
        {
            string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return;
            switch (words[0])
            {
                case "press":
                case "release":
                    Buttons button = (Buttons)Enum.Parse(typeof(Buttons), words[1], true);
                    bool down = words[0] == "press";
                    if (button == Buttons.LeftTrigger || button == Buttons.RightTrigger)
                        SDL_JoystickSetVirtualAxis(joystick, button == Buttons.LeftTrigger ? 4 : 5, down ? short.MaxValue : short.MinValue);
                    else
                        SDL_JoystickSetVirtualButton(joystick, Array.IndexOf(buttonOrder, button), (byte)(down ? 1 : 0));
                    break;
                case "stick":
                    // SDL: +Y ist unten, XNA: +Y ist oben
                    SDL_JoystickSetVirtualAxis(joystick, 0, Axis(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)));
                    SDL_JoystickSetVirtualAxis(joystick, 1, Axis(-float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture)));
                    break;
                case "wait":
                    waitTime += double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture);
                    break;
                default:
                    throw new ArgumentException("Unknown pad command: " + command);
            }
            SDL_JoystickUpdate();
        }

        static short Axis(float value)
        {
            return (short)(MathHelper.Clamp(value, -1f, 1f) * short.MaxValue);
        }
    }
}
