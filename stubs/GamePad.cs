// Stand-in for the XInputDotNetPure pad library: the start and the tests set each pad's state,
// and the scripts read it. A pad never set reads every button Released, triggers and stick 0.
using System.Collections.Generic;

namespace XInputDotNetPure
{
    public enum PlayerIndex { One = 0, Two = 1, Three = 2, Four = 3 }

    public enum ButtonState { Pressed = 0, Released = 1 }

    public struct GamePadButtons
    {
        public ButtonState A, B, X, Y, RightShoulder;
    }

    public struct GamePadTriggers
    {
        public float Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public struct StickValue
        {
            public float X, Y;
        }
        public StickValue Left, Right;
    }

    public struct GamePadState
    {
        public GamePadButtons Buttons;
        public GamePadThumbSticks ThumbSticks;
        public GamePadTriggers Triggers;
    }

    public static class GamePad
    {
        static readonly GamePadState[] states = new GamePadState[4];
        /// <summary>The last vibration set on each pad: left and right motor.</summary>
        public static readonly float[,] Vibration = new float[4, 2];

        static GamePad() { Reset(); }

        /// <summary>
        /// Returns the state last stored through this stub's setters, where the library reads the
        /// connected controller.
        /// </summary>
        public static GamePadState GetState(PlayerIndex i) { return states[(int)i]; }

        /// <summary>
        /// Only records the two motor speeds in Vibration, where the library drives the
        /// controller's motors.
        /// </summary>
        public static void SetVibration(PlayerIndex i, float l, float r)
        {
            Vibration[(int)i, 0] = l;
            Vibration[(int)i, 1] = r;
        }

        /// <summary>Presses or releases a button: A, B, X, Y or RightShoulder.</summary>
        public static void SetButton(PlayerIndex i, string button, bool pressed)
        {
            ButtonState s = pressed ? ButtonState.Pressed : ButtonState.Released;
            GamePadButtons b = states[(int)i].Buttons;
            switch (button)
            {
                case "A": b.A = s; break;
                case "B": b.B = s; break;
                case "X": b.X = s; break;
                case "Y": b.Y = s; break;
                case "RightShoulder": b.RightShoulder = s; break;
                default: throw new KeyNotFoundException("no button " + button);
            }
            states[(int)i].Buttons = b;
        }

        public static void SetTriggers(PlayerIndex i, float left, float right)
        {
            states[(int)i].Triggers = new GamePadTriggers { Left = left, Right = right };
        }

        public static void SetStick(PlayerIndex i, float x, float y)
        {
            states[(int)i].ThumbSticks.Left = new GamePadThumbSticks.StickValue { X = x, Y = y };
        }

        public static void Reset()
        {
            ButtonState r = ButtonState.Released;
            for (int i = 0; i < 4; i++)
            {
                states[i] = new GamePadState { Buttons = new GamePadButtons { A = r, B = r, X = r, Y = r, RightShoulder = r } };
                Vibration[i, 0] = Vibration[i, 1] = 0f;
            }
        }
    }
}
