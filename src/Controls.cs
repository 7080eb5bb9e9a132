/*
 * Maps keyboard and first-gamepad input to named game actions. Each property polls both devices
 * afresh on every read and reports whether any of its bound keys, buttons, stick directions or
 * triggers is held right now. Nothing is latched, so a held key reads true on every frame, and
 * callers such as Cutscene keep their own flags to act once per press. Several bindings overlap
 * (Escape, Space, gamepad A and Back), so one physical press can make more than one property true.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace Charlie__Windows_
{
    public class Controls
    {

        //menu: up down left right confirm back

        //player: left right, sprint, jump, pause, skip cutscene

        public bool BackButton
        {
            get
            {
                // Escape is also read by PauseButton and PauseCutscene, and gamepad Back by
                // PauseButton and SkipCutscene, so code that checks several of these in one frame
                // sees all of them true.
                return Keyboard.GetState().IsKeyDown(Keys.Escape) || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed;
            }
        }
        public bool PauseButton
        {
            get
            {
                // Start is also ContinueButton and PauseCutscene, and Back is also BackButton.
                return Keyboard.GetState().IsKeyDown(Keys.Escape) || GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed;
            }
        }
        public bool ContinueButton
        {
            get
            {
                return Keyboard.GetState().IsKeyDown(Keys.Space) ||  Keyboard.GetState().IsKeyDown(Keys.Enter) || GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed;
            }
        }

        public bool UpButton
        {
            get
            {
                // Any positive left-stick Y counts as up, because stick Y grows upward, unlike
                // screen Y. No threshold is applied here beyond the default dead zone of
                // GamePad.GetState.
                return Keyboard.GetState().IsKeyDown(Keys.Up) || GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y > 0;
            }
        }
        public bool DownButton
        {
            get
            {
                return Keyboard.GetState().IsKeyDown(Keys.Down) || GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.Y < 0;
            }
        }
        public bool LeftButton
        {
            get
            {
                // Left and Right are not exclusive: an arrow key and an opposite stick tilt can
                // make both true at once.
                return Keyboard.GetState().IsKeyDown(Keys.Left) || GamePad.GetState(PlayerIndex.One).DPad.Left == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X < 0;
            }
        }
        public bool RightButton
        {
            get
            {
                return Keyboard.GetState().IsKeyDown(Keys.Right) || GamePad.GetState(PlayerIndex.One).DPad.Right == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X > 0;
            }
        }

        public bool SprintButton
        {
            get
            {
                // Either trigger pressed even slightly counts as sprint, as do both shift keys and
                // both shoulder buttons.
                return Keyboard.GetState().IsKeyDown(Keys.LeftShift) || Keyboard.GetState().IsKeyDown(Keys.RightShift) || GamePad.GetState(PlayerIndex.One).Buttons.LeftShoulder == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.RightShoulder == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Triggers.Left > 0 || GamePad.GetState(PlayerIndex.One).Triggers.Right > 0;
            }
        }
        public bool JumpButton
        {
            get
            {
                return Keyboard.GetState().IsKeyDown(Keys.Space) || GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed;
            }
        }

        public bool SkipCutscene
        {
            get
            {
                // Includes gamepad Back, which PauseButton also reads, so one Back press can
                // satisfy both.
                return Keyboard.GetState().IsKeyDown(Keys.Space) || Keyboard.GetState().IsKeyDown(Keys.Enter) || GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed || GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed  || GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed;
            }
        }
        public bool PauseCutscene
        {
            get
            {
                // Unlike PauseButton, gamepad Back is not bound here.
                return Keyboard.GetState().IsKeyDown(Keys.Escape) || GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed;
            }
        }
    }
}
