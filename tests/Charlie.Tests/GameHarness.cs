using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using Charlie__Windows_;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Charlie.Tests
{
    // Drives one fresh game as Program.Main creates it, every game step on the one thread
    // that MonoGame accepts, with a fresh copy of the save file in a working folder of its own.
    public sealed class GameHarness : IDisposable
    {
        /// <summary>
        /// The queue and its thread are static, so every harness shares one game thread. Because
        /// the queue, the current directory and the key list are process-wide, tests run one at a
        /// time.
        /// </summary>
        static readonly BlockingCollection<Action> steps = new BlockingCollection<Action>();
        /// <summary>
        /// As a background thread it never keeps the test process alive.
        /// </summary>
        static readonly Thread gameThread = StartGameThread();

        // DesktopGL keeps the held keys here; each new game window sets a new list
        static List<Keys> heldKeys => Field<List<Keys>>(typeof(Keyboard), "_keys");

        readonly string oldDirectory, folder;

        // SDL's virtual gamepad, in the SDL that MonoGame loaded
        [DllImport("SDL2")] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
        [DllImport("SDL2")] static extern int SDL_JoystickDetachVirtual(int index);
        [DllImport("SDL2")] static extern IntPtr SDL_JoystickOpen(int index);
        [DllImport("SDL2")] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport("SDL2")] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("SDL2")] static extern void SDL_JoystickUpdate();

        static GameHarness()
        {
            // SDL2 calls are bound to the library handle MonoGame already loaded, so the virtual
            // gamepad lives in the SDL that MonoGame polls. Returning zero leaves other names to
            // default loading.
            NativeLibrary.SetDllImportResolver(typeof(GameHarness).Assembly, (name, assembly, path) =>
                name == "SDL2" ? Field<IntPtr>(typeof(GamePad).Assembly.GetType("Sdl"), "NativeLibrary") : IntPtr.Zero);
        }

        public global::Charlie__Windows_.Charlie Game { get; private set; }
        public string SavePath { get; }

        static Thread StartGameThread()
        {
            var thread = new Thread(() => { foreach (var step in steps.GetConsumingEnumerable()) step(); });
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        // Runs a step on the game thread and waits for it, passing on what it throws.
        public static void OnGameThread(Action step)
        {
            // The exception is captured on the game thread and rethrown on the caller with its
            // original stack.
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                steps.Add(() =>
                {
                    try { step(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                // A stuck step fails the test instead of hanging it.
                Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "the game thread is stuck");
            }
            error?.Throw();
        }

        // editSave changes the fresh save file before the game starts.
        public GameHarness(Action<string[]> editSave = null)
        {
            folder = Path.Combine(Path.GetTempPath(), "charlie-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Content"));
            SavePath = Path.Combine(folder, "Content", "LevelData.txt");
            string[] save = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Content", "LevelData.txt"));
            editSave?.Invoke(save);
            File.WriteAllLines(SavePath, save);
            oldDirectory = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            OnGameThread(() =>
            {
                Game = new global::Charlie__Windows_.Charlie();
                // The list is cleared after construction, since a new window sets a new list.
                heldKeys.Clear();
                Game.RunOneFrame();
            });
        }

        public string[] Save => File.ReadAllLines(SavePath);

        // Runs frames with these keys held, then lets them go.
        public void Frames(int count, params Keys[] held)
        {
            OnGameThread(() =>
            {
                // Keys are held for the whole run and cleared afterwards, so none leak into the
                // next call.
                heldKeys.Clear();
                heldKeys.AddRange(held);
                for (int i = 0; i < count; i++)
                    Game.RunOneFrame();
                heldKeys.Clear();
            });
        }

        // A key pressed for one frame and let go for one.
        public void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                // The release frame lets press-only input, such as the jump latch, see each press
                // as new.
                Frames(1, key);
                Frames(1);
            }
        }

        // A button of gamepad one (in SDL's order: 4 is Back) pressed for one frame and let go
        // for one: a virtual gamepad, plugged in as MonoGame plugs in a real one, then unplugged.
        public void PressGamePad(int button)
        {
            OnGameThread(() =>
            {
                // 6 axes, 15 buttons and no hats. MonoGame's private AddDevice makes GamePad pick
                // it up as it would a real one.
                int index = SDL_JoystickAttachVirtual(1, 6, 15, 0);    // 1: a game controller
                typeof(GamePad).GetMethod("AddDevice", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { index });
                IntPtr joystick = SDL_JoystickOpen(index);
                foreach (byte value in new byte[] { 1, 0 })
                {
                    SDL_JoystickSetVirtualButton(joystick, button, value);
                    SDL_JoystickUpdate();
                    Game.RunOneFrame();
                }
                // MonoGame closes its gamepads before SDL detaches the virtual one.
                typeof(GamePad).GetMethod("CloseDevices", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                SDL_JoystickClose(joystick);
                SDL_JoystickDetachVirtual(index);
            });
        }

        // Runs frames, holding keys, until the condition holds; fails after the limit.
        public void Until(Func<bool> condition, int limit, params Keys[] held)
        {
            // The condition is checked before each frame and once more after the limit, so at most
            // limit frames run.
            for (int i = 0; i < limit; i++)
            {
                if (condition())
                    return;
                Frames(1, held);
            }
            Assert.True(condition(), "condition not reached in " + limit + " frames");
        }

        // From the title screen: Start, the character in that place, then the level
        // (Right jumps 16 levels, Down one), past its cutscene, until it is loaded.
        public void StartLevel(int level, int character = 0)
        {
            Frames(1);
            Press(Keys.Enter);
            for (int i = 0; i < character; i++)
                Press(Keys.Right);
            Press(Keys.Enter);
            // Level 21, for example, is one Right (21/16) and five Downs (21%16).
            for (int i = 0; i < level / 16; i++)
                Press(Keys.Right);
            for (int i = 0; i < level % 16; i++)
                Press(Keys.Down);
            Press(Keys.Enter);
            for (int i = 0; i < 3 && global::Charlie__Windows_.Charlie.CurrentState == global::Charlie__Windows_.Charlie.State.CUTSCENE; i++)
                Press(Keys.Space);
            Until(() => !global::Charlie__Windows_.Charlie.levelStarted, 3);
        }

        // Reads a private field of the game or of one of its parts.
        public static T Field<T>(object owner, string name)
        {
            // A Type reads its static fields. Base types are walked because GetField does not
            // return private fields declared on a base.
            Type type = owner as Type ?? owner.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(field.IsStatic ? null : owner);
            }
            throw new MissingFieldException(name);
        }

        public void Dispose()
        {
            OnGameThread(() =>
            {
                heldKeys.Clear();
                Game.Dispose();
            });
            // The old directory is restored first, so the folder is not the current directory when
            // it is deleted.
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(folder, true);
        }
    }
}
