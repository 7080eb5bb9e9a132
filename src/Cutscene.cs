/*
 * Shows a list of text pages as a typewriter-style cutscene, moving one step per Update call. Each
 * frame Update reads the Controls, toggles pause or ends the scene on a fresh press, and then
 * reveals the current page one character at a time. Once a page is complete it waits about three
 * seconds and moves to the next page, and after the last page CurrentState becomes Finished. Draw
 * renders the text revealed so far, plus a label while paused.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Charlie__Windows_
{
    public class Cutscene
    {
        public enum State {Playing, Paused, Finished};

        State currentState;
        string[] texts;
        string displayText;
        int page;
        /// <summary>
        /// Fractional reveal position. It advances by 0.25 on each unpaused Update, and a character
        /// is appended only when it holds a whole number.
        /// </summary>
        double textCharacter;

        /// <summary>
        /// Latches that make skip and pause act once per press. Each stays true until its button
        /// reads released.
        /// </summary>
        bool skipButtonPressed;
        bool pauseKeyPressed;



        TimeSpan timer;

        public Cutscene(string[] cutsceneTexts)
        {

            texts = cutsceneTexts;

            displayText = "";
            page = 0;
            textCharacter = 0;

            skipButtonPressed = false;
            pauseKeyPressed = false;

            currentState = State.Playing;

            timer = new TimeSpan();

            texts = cutsceneTexts;
        }

        public void Update(GameTime gameTime, Controls controller)
        {
            // Acting only when the latch is clear turns the held PauseButton into a single toggle
            // per press. A Finished scene is left as it is.
            if (!pauseKeyPressed && controller.PauseButton)
            {
                if (currentState == State.Paused)
                {
                    currentState = State.Playing;
                }
                else if (currentState == State.Playing)
                {
                    currentState = State.Paused;
                }

                pauseKeyPressed = true;
                skipButtonPressed = true;   // gamepad Back both pauses and skips: this press only pauses
            }
            if (!controller.PauseButton)
            {
                pauseKeyPressed = false;
            }
            // Skipping is ignored while paused and needs a fresh press. A skip button that is
            // already held when the scene starts still counts, unless a caller sets
            // SkipButtonPressed first.
            if (currentState != State.Paused && !skipButtonPressed && controller.SkipCutscene)
            {
                CurrentState = Cutscene.State.Finished;
                // Returning here leaves the text unchanged for this frame.
                return;
            }
            if (!controller.SkipCutscene)
            {
                skipButtonPressed = false;
            }
            if (currentState != State.Paused)
            {
                if (textCharacter < texts[page].Length && page < texts.Length) // while the current page has characters left, keep adding them
                {
                    // 0.25 is exact in binary, so the counter lands exactly on whole numbers. At 0
                    // the first character is appended, 0.25, 0.5 and 0.75 add nothing, and at 1.0
                    // the second is appended, giving one character every four updates.
                    if (textCharacter % 1 == 0)
                    {
                        displayText += texts[page][(int)textCharacter]; // adding text character by character
                    }
                    textCharacter += 0.25; // speed is the rate of characters are added
                }
                else
                {
                    timer += gameTime.ElapsedGameTime;
                    // Seconds is the whole-second part of the accumulated time, so the page
                    // changes on the first update at or past three seconds.
                    if (timer.Seconds >= 3) // when there is no more text, there will be a delay before the next line of text starts
                    {
                        timer = TimeSpan.Zero;

                        displayText = ""; // reset strings when next page starts
                        page++;
                        textCharacter = 0;

                        if (page == texts.Length) // the current scene is set to finished when all the text is gone
                        {
                            currentState = State.Finished;
                        }
                    }
                }

            }
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            // A '/' in the page text acts as a line break: each piece is drawn 50 pixels below the
            // one before, starting at (20, 20).
            string[] splitText = displayText.Split('/');
            for (int i = 0; i < splitText.Length; i++)
            {
                spriteBatch.DrawString(font, splitText[i], new Vector2(20, 20 + (i * 50)), Color.Yellow);
            }

            if (currentState == State.Paused)
            {
                spriteBatch.DrawString(font, "Paused", new Vector2(335, 210), Color.Red);
            }

        }

        public State CurrentState
        {
            get { return currentState; }
            set { currentState = value; }
        }
        /// <summary>
        /// Lets a caller arm the skip latch so that a button still held from the previous screen
        /// does not end the cutscene at once.
        /// </summary>
        public bool SkipButtonPressed
        {
            set { skipButtonPressed = value; }
        }
    }
}
