using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Life.Tests
{
    /// <summary>
    /// Drives a new Game1 frame by frame through one SDL virtual game controller, since these
    /// machines have no gamepad. The controller is made once and kept for the whole run, and no
    /// game is disposed: MonoGame cannot start audio again in one process after that.
    /// </summary>
    class Pad
    {
        public const int A = 0, B = 1, X = 2, Y = 3, Start = 6, Up = 11, Down = 12, Left = 13, Right = 14;
        public const int LeftStickY = 1, RightTrigger = 5;

        const string Sdl = "libSDL2-2.0.so.0";
        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern void SDL_JoystickUpdate();

        static IntPtr joystick;

        public readonly Game1 Game = new Game1();

        public Pad()
        {
            if (joystick == IntPtr.Zero)
                joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
            for (int button = 0; button < 15; button++)
                SDL_JoystickSetVirtualButton(joystick, button, 0);
            for (int axis = 0; axis < 6; axis++)
                SDL_JoystickSetVirtualAxis(joystick, axis, 0);
        }

        /// <summary>
        /// Runs whole frames. Resetting the elapsed time first makes each frame one Update of
        /// 30 ms, so the game's frame counters can be counted here.
        /// </summary>
        public void Frames(int count)
        {
            SDL_JoystickUpdate();
            for (int i = 0; i < count; i++)
            {
                Game.ResetElapsedTime();
                Game.RunOneFrame();
            }
        }

        /// <summary>Runs frames until the 5 s start delay has passed, then takes control at the menu.</summary>
        public Pad Ready()
        {
            while (!Get<bool>("musicStarted"))
                Frames(1);
            Move(A);
            return this;
        }

        public void Hold(int button, bool down)
        {
            SDL_JoystickSetVirtualButton(joystick, button, (byte)(down ? 1 : 0));
            Frames(1);
        }

        public void Axis(int axis, short value)
        {
            SDL_JoystickSetVirtualAxis(joystick, axis, value);
            Frames(1);
        }

        public void Tap(int button)
        {
            Hold(button, true);
            Hold(button, false);
        }

        /// <summary>A tap that also waits out the 5 frames a cursor or menu move needs.</summary>
        public void Move(int button)
        {
            Tap(button);
            Frames(5);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
        }
    }
}
