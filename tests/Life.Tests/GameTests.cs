/*
 * Drives a fresh Game1 for each test through the virtual pad and, after each input, reads the
 * game's private fields by name through Pad.Get. Most tests start from Pad.Ready, which waits out
 * the start delay and takes control at the menu with selection 1. Guide.IsTrialMode and
 * Gamer.SignedInGamers are static and shared by every Game1, so tests that change them put them
 * back in finally blocks. Frame counts assume one 30 ms Update per frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Life.Tests
{
    /// <summary>
    /// Each test runs its own Game1, as Program.Main starts it, fed by the virtual controller.
    /// </summary>
    public class GameTests
    {
        [Fact]
        public void Logo_stays_until_a_pad_holds_A_then_that_pad_has_the_menu()
        {
            Pad pad = new Pad();
            // Two hundred frames with no input leave the logo up, because nobody is chosen until A
            // is held.
            pad.Frames(200);
            Assert.False(pad.Get<bool>("p1selected"));

            // One frame of A claims the menu for the virtual controller, which the game reads as
            // PlayerIndex.One; isPaused true with isHelp false is the main menu.
            pad.Hold(Pad.A, true);

            Assert.True(pad.Get<bool>("p1selected"));
            Assert.Equal(PlayerIndex.One, pad.Get<PlayerIndex>("player1"));
            Assert.True(pad.Get<bool>("isPaused"));
            Assert.False(pad.Get<bool>("isHelp"));
        }

        [Fact]
        public void Music_starts_five_seconds_after_launch()
        {
            Pad pad = new Pad();
            // At 30 ms a frame, 5 s is about 167 frames, so 150 frames (4.5 s) are too few and 175
            // frames (5.25 s) are enough.
            pad.Frames(150);
            Assert.False(pad.Get<bool>("musicStarted"));

            pad.Frames(25);
            Assert.True(pad.Get<bool>("musicStarted"));
        }

        [Fact]
        public void Menu_wraps_both_ways_and_Exit_ends_the_game()
        {
            Pad pad = new Pad().Ready();
            bool exited = false;
            pad.Game.Exiting += (sender, args) => exited = true;

            // Selection starts at 1: one Down steps to 2, a second to 3, and a third wraps back to
            // 1.
            pad.Move(Pad.Down);
            Assert.Equal(2, pad.Get<int>("selectNum"));
            pad.Move(Pad.Down);
            pad.Move(Pad.Down);
            Assert.Equal(1, pad.Get<int>("selectNum"));
            // A full negative stick Y moves the selection up, wrapping 1 to 3, and the stick is
            // centred again before Start is pressed.
            pad.Axis(Pad.LeftStickY, -32768);
            pad.Axis(Pad.LeftStickY, 0);
            Assert.Equal(3, pad.Get<int>("selectNum"));

            // With selection 3 (Exit), Start raises Game.Exiting.
            pad.Tap(Pad.Start);
            Assert.True(exited);
        }

        [Fact]
        public void Help_pages_through_0_to_4_and_back_to_Play_and_B_leaves()
        {
            Pad pad = new Pad().Ready();
            // Down selects 2, whose A opens help at page 0, and each Start then turns one page, up
            // to 4.
            pad.Move(Pad.Down);
            pad.Tap(Pad.A);
            Assert.True(pad.Get<bool>("isHelp"));
            Assert.Equal(0, pad.Get<int>("helpNum"));
            for (int page = 1; page <= 4; page++)
            {
                pad.Tap(Pad.Start);
                Assert.Equal(page, pad.Get<int>("helpNum"));
            }
            // A on the last page closes help and leaves Play (1) selected.
            pad.Tap(Pad.A);
            Assert.False(pad.Get<bool>("isHelp"));
            Assert.Equal(1, pad.Get<int>("selectNum"));

            // On a second visit to help, B closes it, resets helpNum to -1 and the selection to 1,
            // and stays in the menu.
            pad.Move(Pad.Down);
            pad.Tap(Pad.A);
            pad.Tap(Pad.A);
            pad.Tap(Pad.B);
            Assert.False(pad.Get<bool>("isHelp"));
            Assert.Equal(-1, pad.Get<int>("helpNum"));
            Assert.Equal(1, pad.Get<int>("selectNum"));
            Assert.True(pad.Get<bool>("isPaused"));
        }

        [Fact]
        public void Editing_toggles_each_colour_clamps_the_cursor_and_paints_while_moving()
        {
            Pad pad = new Pad().Ready();
            // A on Play starts editing with the cursor at (9,9). Both arrays are read once and
            // checked later, so the test relies on the game changing these same arrays in place.
            pad.Tap(Pad.A);
            Assert.False(pad.Get<bool>("isPaused"));
            bool[,] white = pad.Get<bool[,]>("lifeGrid1"), blue = pad.Get<bool[,]>("lifeGrid3");

            // B then A leaves (9,9) white only, the next B makes it blue only, and a further B
            // clears it, so setting one colour at a cell clears the other.
            pad.Tap(Pad.B);
            pad.Tap(Pad.A);
            Assert.True(white[9, 9]);
            Assert.False(blue[9, 9]);
            pad.Tap(Pad.B);
            Assert.True(blue[9, 9]);
            Assert.False(white[9, 9]);
            pad.Tap(Pad.B);
            Assert.False(blue[9, 9]);

            // Nine Left and nine Up moves reach (0,0) from (9,9), and the tenth of each shows the
            // cursor stops at the edge. Likewise 19 Right moves reach x 19 and the twentieth is
            // held there.
            for (int i = 0; i < 10; i++)
            {
                pad.Move(Pad.Left);
                pad.Move(Pad.Up);
            }
            Assert.Equal(Vector2.Zero, pad.Get<Vector2>("ControlPos"));
            for (int i = 0; i < 20; i++)
                pad.Move(Pad.Right);
            Assert.Equal(new Vector2(19, 0), pad.Get<Vector2>("ControlPos"));

            // Holding A paints the start cell and each cell moved into: (19,0), (19,1), (19,2).
            // After a move left to (18,2), holding B paints (18,2) and (18,3), five cells in all.
            pad.Hold(Pad.A, true);
            pad.Move(Pad.Down);
            pad.Move(Pad.Down);
            pad.Hold(Pad.A, false);
            pad.Move(Pad.Left);
            pad.Hold(Pad.B, true);
            pad.Move(Pad.Down);
            pad.Hold(Pad.B, false);
            Assert.True(white[19, 0] && white[19, 1] && white[19, 2]);
            Assert.True(blue[18, 2] && blue[18, 3]);
            Assert.Equal(5, pad.Get<int>("whiteCells") + pad.Get<int>("blueCells"));
        }

        [Fact]
        public void Right_trigger_steps_at_once_then_every_15_frames_and_cells_alive_in_both_die()
        {
            Pad pad = new Pad().Ready();
            pad.Tap(Pad.A);
            // A white blinker (9,8)..(9,10) beside a blue block (10,9)..(11,10): after one step
            // the blinker lies across (10,9), which then dies in both colours.
            pad.Hold(Pad.A, true);
            // With A held, moves from (9,9) paint (9,8), (9,9) and (9,10), and passing over (9,9)
            // again does not clear it. With B held, the cursor then paints (10,10), (11,10),
            // (11,9) and (10,9).
            pad.Move(Pad.Up);
            pad.Move(Pad.Down);
            pad.Move(Pad.Down);
            pad.Hold(Pad.A, false);
            pad.Move(Pad.Right);
            pad.Hold(Pad.B, true);
            pad.Move(Pad.Right);
            pad.Move(Pad.Up);
            pad.Move(Pad.Left);
            pad.Hold(Pad.B, false);
            Assert.Equal(3, pad.Get<int>("whiteCells"));
            Assert.Equal(4, pad.Get<int>("blueCells"));

            // The trigger steps in the same frame it is pressed, which gives generation 1 and
            // leaves 2 white and 3 blue cells.
            pad.Axis(Pad.RightTrigger, 32767);
            Assert.Equal(1, pad.Get<int>("generation"));
            Assert.False(pad.Get<bool[,]>("lifeGrid1")[10, 9] || pad.Get<bool[,]>("lifeGrid3")[10, 9]);
            Assert.Equal(2, pad.Get<int>("whiteCells"));
            Assert.Equal(3, pad.Get<int>("blueCells"));

            // The next step comes 15 frames after the first: 14 frames leave generation 1, the
            // 15th makes 2 and leaves no white and 4 blue cells.
            pad.Frames(14);
            Assert.Equal(1, pad.Get<int>("generation"));
            pad.Frames(1);
            Assert.Equal(2, pad.Get<int>("generation"));
            Assert.Equal(0, pad.Get<int>("whiteCells"));
            Assert.Equal(4, pad.Get<int>("blueCells"));
        }

        [Fact]
        public void Y_clears_both_colours_and_the_generation_and_Start_returns_to_the_menu()
        {
            Pad pad = new Pad().Ready();
            pad.Tap(Pad.A);
            // Pressing and releasing the trigger steps once on an empty grid, so generation is 1
            // with no cells. A at (9,9) and B at (10,9) then add one cell each.
            pad.Axis(Pad.RightTrigger, 32767);
            pad.Axis(Pad.RightTrigger, 0);
            pad.Tap(Pad.A);
            pad.Move(Pad.Right);
            pad.Tap(Pad.B);
            Assert.Equal(1, pad.Get<int>("generation"));
            Assert.Equal(2, pad.Get<int>("whiteCells") + pad.Get<int>("blueCells"));

            // One tap of Y clears both colours and resets the generation.
            pad.Tap(Pad.Y);
            Assert.Equal(0, pad.Get<int>("generation"));
            Assert.Equal(0, pad.Get<int>("whiteCells") + pad.Get<int>("blueCells"));

            // Start during editing returns to the paused menu.
            pad.Tap(Pad.Start);
            Assert.True(pad.Get<bool>("isPaused"));
        }

        [Fact]
        public void Trial_stops_stepping_at_generation_40_and_full_mode_steps_past_it()
        {
            Pad pad = new Pad().Ready();
            pad.Tap(Pad.A);
            // The held trigger steps at once to generation 1 and then every 15 frames, so 39 more
            // intervals reach 40. The extra 30 frames, two more intervals, show that stepping has
            // stopped.
            pad.Axis(Pad.RightTrigger, 32767);
            pad.Frames(39 * 15 + 30);
            Assert.Equal(40, pad.Get<int>("generation"));

            // IsTrialMode is static, so it is restored in finally and later tests still run in
            // trial mode.
            Guide.IsTrialMode = false;
            try
            {
                // Out of trial mode, one more 15-frame interval steps to 41.
                pad.Frames(15);
                Assert.Equal(41, pad.Get<int>("generation"));
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void X_in_trial_shows_sorry_unless_a_gamer_who_may_buy_is_signed_in()
        {
            Pad pad = new Pad().Ready();
            // In trial mode with nobody signed in, X shows the sorry screen. While it shows, Down
            // leaves the selection at 1, and A dismisses it back to the menu.
            pad.Tap(Pad.X);
            Assert.True(pad.Get<bool>("cantbuy"));
            pad.Move(Pad.Down);
            Assert.Equal(1, pad.Get<int>("selectNum"));
            pad.Tap(Pad.A);
            Assert.False(pad.Get<bool>("cantbuy"));
            Assert.True(pad.Get<bool>("isPaused"));

            // A gamer signed in to LIVE but without the purchase privilege still gets the sorry
            // screen. Once AllowPurchaseContent is set, X no longer sets cantbuy.
            SignedInGamer gamer = new SignedInGamer { IsSignedInToLive = true };
            Gamer.SignedInGamers[PlayerIndex.One] = gamer;
            try
            {
                pad.Tap(Pad.X);
                Assert.True(pad.Get<bool>("cantbuy"));
                pad.Tap(Pad.A);

                gamer.Privileges.AllowPurchaseContent = true;
                pad.Tap(Pad.X);
                Assert.False(pad.Get<bool>("cantbuy"));
            }
            finally
            {
                // The signed-in slot is static, so it is emptied in finally for later tests.
                Gamer.SignedInGamers[PlayerIndex.One] = null;
            }
        }
    }
}
