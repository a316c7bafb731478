/*
 * Lets a player paint white and blue cells on two 20 by 20 grids with a gamepad and, while the
 * right trigger is held, advance both grids one generation at a time. It also shows a pause menu,
 * help pages and trial-mode purchase prompts. Update reads the chosen pad each frame and,
 * depending on isPaused, cantbuy and isHelp, either edits and steps the grids, drives the menu, or
 * waits for the purchase message to be dismissed. Draw renders the same flags, grids and counters.
 * Until some pad presses A or Start, ControlSelect picks the controlling pad and the logo covers
 * the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Life
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Holds the updategrid call that Update uses to advance each colour's grid by one
        /// generation.
        /// </summary>
        Player player = new Player();
        Texture2D background, liveCell, liveCell2, menu, select, cellSelect, buynow, lifelogo, txcantbuy, endoftrial;
        /// <summary>
        /// Indexed by digit value, so numbers[d] is the texture for digit d when Draw renders the
        /// counters.
        /// </summary>
        Texture2D[] numbers = new Texture2D[10];
        /// <summary>
        /// One page for each helpNum value from 0 to 4.
        /// </summary>
        Texture2D[] helpScreens = new Texture2D[5];
        /// <summary>
        /// whiteCells and blueCells are recounted from lifeGrid1 and lifeGrid3 on every unpaused
        /// update; generation counts trigger-driven steps and is reset by Y.
        /// </summary>
        int blueCells = 0, whiteCells = 0,generation = 0;
        /// <summary>
        /// isPaused starts true so the game opens on the menu; musicStarted keeps the music from
        /// being started a second time.
        /// </summary>
        bool isPaused = true, musicStarted = false;
        bool isHelp=false;
        /// <summary>
        /// Set when a trial-mode purchase cannot go ahead; while true, only an A press is handled,
        /// and that press clears the flag.
        /// </summary>
        bool cantbuy=false;
        /// <summary>
        /// Menu highlight: 1 resumes, 2 opens help, 3 exits; it wraps at both ends.
        /// </summary>
        int selectNum = 1;
        /// <summary>
        /// Holds -1 while no help page is shown; otherwise it indexes helpScreens.
        /// </summary>
        int helpNum=-1;
        /// <summary>
        /// Update counter for stepping: a step happens when it reaches 15, and releasing the
        /// trigger sets it to 15 so the next pull steps at once.
        /// </summary>
        int ready = 0;
        /// <summary>
        /// White cells, drawn with liveCell; lifeGrid3 holds blue cells, drawn with liveCell2. A
        /// square set in both after a step is cleared in both.
        /// </summary>
        bool[,] lifeGrid1 = new bool[20, 20];
        /// <summary>
        /// Passed with lifeGrid1 to updategrid as its second grid argument; lifeGrid4 plays the
        /// same part for lifeGrid3.
        /// </summary>
        bool[,] lifeGrid2 = new bool[20, 20]; 
        bool[,] lifeGrid3 = new bool[20, 20];
        bool[,] lifeGrid4 = new bool[20, 20];
        bool[,] ControlGrid = new bool[20, 20];
        /// <summary>
        /// Cursor cell, clamped to 0..19 on both axes so that after a cast to int it can index the
        /// grids.
        /// </summary>
        Vector2 ControlPos = new Vector2(9, 9);
        /// <summary>
        /// Pad chosen by ControlSelect; until then it holds PlayerIndex.One, the enum's default
        /// value.
        /// </summary>
        PlayerIndex player1;
        bool p1selected = false;
        /// <summary>
        /// Kept across frames so that the next Update can compare it with the new state to detect
        /// fresh presses.
        /// </summary>
        GamePadState currentState;
        /// <summary>
        /// Updates since the last horizontal or vertical cursor move; a move needs a value above 5,
        /// so held input repeats every sixth update.
        /// </summary>
        int readyX = 0;
        int readyY = 0;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Fixed step of 30 ms, about 33 updates a second, which sets the pace of the ready,
            // readyX and readyY counters.
            TargetElapsedTime = new TimeSpan(0, 0, 0, 0, 30);
            // Guide and Gamer.SignedInGamers, used in Update, depend on the gamer services this
            // component provides.
            Components.Add(new GamerServicesComponent(this));
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.ApplyChanges();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            IsMouseVisible = true;

            for (int x = 0; x < 20; x++)
                for (int y = 0; y < 20; y++)
                {
                    // The game starts with both drawn grids empty.
                    lifeGrid1[x, y] = false;
                    lifeGrid3[x, y] = false; 
                }
            // This must run before any Update, because Update calls Sound.Update every frame and
            // later calls Sound.Play.
            Sound.Initialize();
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            liveCell = Content.Load<Texture2D>("liveCell");
            liveCell2 = Content.Load<Texture2D>("liveCell2");
            background = Content.Load<Texture2D>("background");
            numbers[1] = Content.Load<Texture2D>("./numbers/one");
            numbers[2] = Content.Load<Texture2D>("./numbers/two");
            numbers[3] = Content.Load<Texture2D>("./numbers/three");
            numbers[4] = Content.Load<Texture2D>("./numbers/four");
            numbers[5] = Content.Load<Texture2D>("./numbers/five");
            numbers[6] = Content.Load<Texture2D>("./numbers/six");
            numbers[7] = Content.Load<Texture2D>("./numbers/seven");
            numbers[8] = Content.Load<Texture2D>("./numbers/eight");
            numbers[9] = Content.Load<Texture2D>("./numbers/nine");
            numbers[0] = Content.Load<Texture2D>("./numbers/zero");
            helpScreens[0] = Content.Load<Texture2D>("Help0");
            helpScreens[1] = Content.Load<Texture2D>("Help1");
            helpScreens[2] = Content.Load<Texture2D>("Help2");
            helpScreens[3] = Content.Load<Texture2D>("Help3");
            helpScreens[4] = Content.Load<Texture2D>("Help4");
            menu = Content.Load<Texture2D>("menu");
            select = Content.Load<Texture2D>("select");
            cellSelect = Content.Load<Texture2D>("cellSelect");
            buynow = Content.Load<Texture2D>("buynow");
            lifelogo = Content.Load<Texture2D>("lifemainlogo");
            txcantbuy = Content.Load<Texture2D>("sorry");
            endoftrial = Content.Load<Texture2D>("endoftrial");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            // Releases the audio banks and engine created in Initialize.
            Sound.Shutdown();
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Music starts once, after five seconds of game time; input handling below also waits
            // for those five seconds.
            if ((gameTime.TotalGameTime.TotalSeconds > 5) && (musicStarted == false))
            {             
                Sound.Play("oriental");
                musicStarted = true;
            }
            Sound.Update();
            // The previous frame's state is kept so that buttons can be checked for a press made
            // on this frame only, meaning pressed now and released before.
            GamePadState lastState = currentState;
            currentState = GamePad.GetState(player1);
            // No input is handled while the system guide is open.
            if (!Guide.IsVisible && gameTime.TotalGameTime.TotalSeconds > 5)
            {
                // In trial mode, X opens the marketplace only when the pad has a signed-in Live
                // profile that is allowed to buy content; otherwise the cantbuy message is shown.
                if ((currentState.Buttons.X == ButtonState.Pressed) && (lastState.Buttons.X==ButtonState.Released) && Guide.IsTrialMode)
                {
                    if (Gamer.SignedInGamers[player1] != null)
                    {
                        if (Gamer.SignedInGamers[player1].IsSignedInToLive && Gamer.SignedInGamers[player1].Privileges.AllowPurchaseContent)
                        {
                            // Checked again just before the call so that the marketplace is not
                            // requested while the guide is up.
                            if (!Guide.IsVisible)
                            Guide.ShowMarketplace(player1);
                        }
                        else
                            cantbuy = true;
                     }
                     else
                         cantbuy = true;
                }
                // Editing and running mode, reached only when the game is unpaused and no purchase
                // message is showing.
                if (!isPaused && (!cantbuy))
                { 
                    // Each direction moves one cell when the repeat counter allows it and the
                    // trigger is not held; holding A or B while moving paints the cell reached
                    // white or blue and clears the other colour there.
                    if(((GamePad.GetState(player1).ThumbSticks.Left.Y > 0.5 || currentState.DPad.Up ==ButtonState.Pressed) && readyY > 5) && (!(currentState.Triggers.Right > 0.7)) )
                    {
                        // Clamped rather than wrapped: at row 0, Up leaves the cursor where it is.
                        ControlPos.Y--;
                        if (ControlPos.Y < 0)
                            ControlPos.Y = 0;
                        readyY = 0;
                        if (currentState.Buttons.A == ButtonState.Pressed)
                        {
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                        else if (currentState.Buttons.B == ButtonState.Pressed)
                        {
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                    }
                    if (((GamePad.GetState(player1).ThumbSticks.Left.Y < -0.5 || currentState.DPad.Down == ButtonState.Pressed) && readyY > 5) && (!(currentState.Triggers.Right > 0.7)))
                    {
                        ControlPos.Y++;
                        if (ControlPos.Y > 19)
                            ControlPos.Y = 19;
                        readyY = 0;
                        if (currentState.Buttons.A == ButtonState.Pressed)
                        {
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                        else if (currentState.Buttons.B == ButtonState.Pressed)
                        {
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                    }
                    if (((GamePad.GetState(player1).ThumbSticks.Left.X > 0.5 || currentState.DPad.Right == ButtonState.Pressed) && readyX > 5) && (!(currentState.Triggers.Right > 0.7)))
                    {
                        ControlPos.X++;
                        if (ControlPos.X > 19)
                            ControlPos.X = 19;
                        readyX = 0;
                        if (currentState.Buttons.A == ButtonState.Pressed)
                        {
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                        else if (currentState.Buttons.B == ButtonState.Pressed)
                        {
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                    }
                    if (((GamePad.GetState(player1).ThumbSticks.Left.X < -0.5 || currentState.DPad.Left == ButtonState.Pressed) && readyX > 5) && (!(currentState.Triggers.Right > 0.7)))
                    {
                        ControlPos.X--;
                        if (ControlPos.X < 0)
                            ControlPos.X = 0;
                        readyX = 0;
                        if (currentState.Buttons.A == ButtonState.Pressed)
                        {
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                        else if (currentState.Buttons.B == ButtonState.Pressed)
                        {
                            lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = true;
                            lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = false;
                        }
                    }
                    // A fresh A press toggles the white cell under the cursor and clears blue
                    // there; the B block below does the reverse.
                    if ((currentState.Buttons.A == ButtonState.Pressed) && (lastState.Buttons.A == ButtonState.Released) && (!(currentState.Triggers.Right > 0.7)))
                    {
                        lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = !lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y];
                        lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = false;
                    }

                    if ((currentState.Buttons.B == ButtonState.Pressed) && (lastState.Buttons.B == ButtonState.Released) && (!(currentState.Triggers.Right > 0.7)))
                    {
                        lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y] = !lifeGrid3[(int)ControlPos.X, (int)ControlPos.Y];
                        lifeGrid1[(int)ControlPos.X, (int)ControlPos.Y] = false; 
                    }
  
                    // Start returns to the menu and keeps the grids as they are.
                    if ((currentState.Buttons.Start == ButtonState.Pressed) && (lastState.Buttons.Start == ButtonState.Released))
                    {
                        isPaused = true;
                    }
                    // Y clears both grids and resets the generation counter.
                    if ((currentState.Buttons.Y == ButtonState.Pressed) && (lastState.Buttons.Y == ButtonState.Released))
                    {
                        for (int x = 0; x < 20; x++)
                            for (int y = 0; y < 20; y++)
                            {
                                lifeGrid1[x, y] = false;
                                lifeGrid3[x, y] = false; 
                                generation = 0;
                            }
                    }
                    // Releasing the trigger primes ready so that the first pull steps immediately.
                    if (currentState.Triggers.Right < 0.7)
                    {
                        ready = 15;
                    }
                    if (currentState.Triggers.Right > 0.7)
                    {
                        // In trial mode, stepping stops once generation reaches 40; Draw shows the
                        // end-of-trial image at exactly 40.
                        if (!Guide.IsTrialMode || generation < 40)
                        { 
                            // Trace: after a step, ready becomes 0 and then 1, and it gains 1 per
                            // update, so the next step comes 15 updates later, about 450 ms at the
                            // 30 ms step.
                            if (ready >= 15)
                            {
                                generation++;
                                // Each colour's grid is advanced separately with its paired second
                                // array, and its count is passed by reference.
                                player.updategrid(ref lifeGrid1, ref lifeGrid2, ref whiteCells);
                                player.updategrid(ref lifeGrid3, ref lifeGrid4, ref blueCells);
                                ready = 0;
                            }
                            // Where a white cell and a blue cell occupy the same square after
                            // stepping, both are removed.
                            for (int x = 0; x < 20; x++)
                            {
                                for (int y = 0; y < 20; y++)
                                { 
                                    if (lifeGrid1[x, y] && lifeGrid3[x,y])
                                    {
                                        lifeGrid1[x, y] = false;
                                        lifeGrid3[x, y] = false; 
                                        
                                    }
                                }
                            }
                            ready++;
                            
                        }
                    }
                    // Counts are rebuilt from the grids on each unpaused update, so they never
                    // exceed 400 and fit in three digits in Draw.
                    whiteCells = 0;
                    foreach (bool value in lifeGrid1)
                        if (value == true)
                            whiteCells++;
                    blueCells = 0;
                    foreach (bool value in lifeGrid3)
                        if (value == true)
                            blueCells++;
                }
                else if (p1selected&&(!cantbuy))
                {
                    // Menu mode, reached when paused with a chosen pad: Up and Down move the
                    // highlight through 1 to 3 with wrap-around, and are ignored on help pages.
                    if (((GamePad.GetState(player1).ThumbSticks.Left.Y > 0.5 || currentState.DPad.Up == ButtonState.Pressed) && readyY > 5) && !isHelp)
                    {
                        selectNum--;
                        if (selectNum < 1)
                            selectNum = 3;
                        readyY = 0;
                    }
                    if (((GamePad.GetState(player1).ThumbSticks.Left.Y < -0.5 || currentState.DPad.Down == ButtonState.Pressed) && readyY > 5) && !isHelp)
                    {
                        selectNum++;
                        if (selectNum > 3)
                            selectNum = 1;
                        readyY = 0;
                    }
                    // Choosing help sets isHelp, and the help block below sees the same fresh
                    // press in this update, raising helpNum from -1 to 0 so the first page shows
                    // at once.
                    if (((currentState.Buttons.A == ButtonState.Pressed && lastState.Buttons.A == ButtonState.Released) || 
                         (currentState.Buttons.Start == ButtonState.Pressed && lastState.Buttons.Start == ButtonState.Released)) && !isHelp)
                    {
                        if (selectNum == 1)
                            isPaused = false;
                        if (selectNum == 2)
                            isHelp = true;
                        if (selectNum == 3)
                            Exit();
                    }
                    // B leaves help from any page and returns the highlight to the first entry.
                    if (((currentState.Buttons.B == ButtonState.Pressed) && (lastState.Buttons.B == ButtonState.Released)) && isHelp)
                    {
                        helpNum = -1;
                        isHelp = false;
                        selectNum = 1;
                    }
                    if (((currentState.Buttons.A == ButtonState.Pressed && lastState.Buttons.A == ButtonState.Released) ||
                         (currentState.Buttons.Start == ButtonState.Pressed && lastState.Buttons.Start == ButtonState.Released)) && isHelp)
                    {
                        // Each press turns a page; going past page 4 returns to the menu.
                        helpNum++;
                        if(helpNum>4)
                        {
                            helpNum = -1;
                            isHelp = false;
                            selectNum = 1;
                        }
                    }
                }
                else if (cantbuy)
                {
                    // While the purchase message is showing, only a fresh A press is acted on, and
                    // it dismisses the message.
                    if ((currentState.Buttons.A == ButtonState.Pressed) && (lastState.Buttons.A == ButtonState.Released))
                        { 
                            cantbuy = false;
                        }
                }
                
                // These counters grow on every handled update, including paused ones, and are
                // reset only when the cursor or highlight moves.
                readyX++;
                readyY++;
            }
            // Runs on every update until a pad is chosen, outside the guide and five-second
            // checks.
            if (!p1selected)
            {
                ControlSelect(ref player1, ref p1selected);
            }
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            graphics.GraphicsDevice.Clear(Color.CornflowerBlue);

            Vector2 CellPosition = Vector2.Zero;
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            spriteBatch.Draw(background, Vector2.Zero, Color.White);
            // Each cell is 30 pixels, so the board covers 600 by 600 pixels starting at (217, 66);
            // for example, cell (2, 3) is drawn at (277, 156).
            for (int x = 0; x < 20; x++)
            {
                for (int y = 0; y < 20; y++)
                {
                    CellPosition.X = x * 30 + 217;
                    CellPosition.Y = y * 30 + 66;
                    if (lifeGrid1[x, y])
                    { 
                        spriteBatch.Draw(liveCell, CellPosition, Color.White); 
                    }
                }
            }
           // Blue cells are drawn after white ones, so blue is on top at any square that holds
           // both.
           for (int x = 0; x < 20; x++)
            {
                for (int y = 0; y < 20; y++)
                {
                    CellPosition.X = x * 30 + 217;
                    CellPosition.Y = y * 30 + 66;
                    if (lifeGrid3[x, y])
                    {
                        spriteBatch.Draw(liveCell2, CellPosition, Color.White);
                    }
                }
            }
           // The cursor is hidden while the trigger is held past 0.7, which is when the grids are
           // running.
           if (currentState.Triggers.Right <= 0.7)
           {
               for (int x = 0; x < 20; x++)
               {
                   for (int y = 0; y < 20; y++)
                   {
                       CellPosition.X = x * 30 + 217;
                       CellPosition.Y = y * 30 + 66;
                       if ((ControlPos.X == x) && (ControlPos.Y == y))
                       {
                           spriteBatch.Draw(cellSelect, CellPosition, Color.White);
                       }
                   }
               }
           }
            if ((generation == 40) && Guide.IsTrialMode)
            {
                spriteBatch.Draw(endoftrial, new Vector2(200, 70), Color.White);
            }
            // The menu shows when paused outside help, and also behind the purchase message; the
            // highlight is drawn at y 250, 350 or 450 for entries 1 to 3.
            if ((isPaused &&( !isHelp)) || cantbuy)
            {
                spriteBatch.Draw(menu, new Vector2(150, 0), Color.White);
                if (Guide.IsTrialMode)
                    spriteBatch.Draw(buynow, new Vector2(150, 190), Color.White);
                if (selectNum == 1)
                    spriteBatch.Draw(select, new Vector2(387, 250), Color.White);
                if (selectNum == 2)
                    spriteBatch.Draw(select, new Vector2(387, 350), Color.White);
                if (selectNum == 3)
                    spriteBatch.Draw(select, new Vector2(387, 450), Color.White);
            }
            // helpNum is 0 to 4 here, because the press that opens help also raises it from -1.
            if ((isPaused&&isHelp)&&!cantbuy)
            {
                spriteBatch.Draw(helpScreens[helpNum], new Vector2(150,0), Color.White);
            }
            
            // Generation wraps to 0 past 9999 so that it fits the four drawn digits.
            if (generation > 9999)
                generation = 0;
            int gen1, gen2, gen3, gen4, blue1, blue2, blue3, blue4, white1,white2,white3,white4;
            // Digits are split by division: for 1234, gen1 = 1, gen2 = 12 - 10 = 2, gen3 = 123 -
            // 20 - 100 = 3, gen4 = 1234 - 30 - 200 - 1000 = 4.
            gen1 = generation / 1000;
            gen2 = (generation / 100) - gen1*10;
            gen3 = (generation / 10) - gen2 * 10 - gen1*100;
            gen4 = generation - gen3*10 - gen2*100 - gen1*1000;
            spriteBatch.Draw(numbers[gen1], new Rectangle(940, 600, 20, 30), Color.White);
            spriteBatch.Draw(numbers[gen2], new Rectangle(960, 600, 20, 30), Color.White);
            spriteBatch.Draw(numbers[gen3], new Rectangle(980, 600, 20, 30), Color.White);
            spriteBatch.Draw(numbers[gen4], new Rectangle(1000, 600, 20, 30), Color.White);

            // Cell counts fit in three digits, so the thousands digit only feeds the subtractions
            // and is not drawn.
            blue1 = blueCells / 1000;
            blue2 = (blueCells / 100) - blue1 * 10;
            blue3 = (blueCells / 10) - blue2 * 10 - blue1 * 100;
            blue4 = blueCells - blue3 * 10 - blue2 * 100 - blue1 * 1000;
            spriteBatch.Draw(numbers[blue2], new Rectangle(955, 450, 20, 30), Color.White);
            spriteBatch.Draw(numbers[blue3], new Rectangle(975, 450, 20, 30), Color.White);
            spriteBatch.Draw(numbers[blue4], new Rectangle(995, 450, 20, 30), Color.White);
            white1 = whiteCells / 1000;
            white2 = (whiteCells / 100) - white1 * 10;
            white3 = (whiteCells / 10) - white2 * 10 - white1 * 100;
            white4 = whiteCells - white3 * 10 - white2 * 100 - white1 * 1000;
            spriteBatch.Draw(numbers[white2], new Rectangle(955, 250, 20, 30), Color.White);
            spriteBatch.Draw(numbers[white3], new Rectangle(975, 250, 20, 30), Color.White);
            spriteBatch.Draw(numbers[white4], new Rectangle(995, 250, 20, 30), Color.White);
            
            // Drawn after the menu so that the purchase message sits over it.
            if (cantbuy)
            {
                spriteBatch.Draw(txcantbuy, new Vector2(150, 0), Color.White);
            }
            // Until a pad is chosen, the logo is drawn last and covers everything else.
            if (!p1selected)
            {
                spriteBatch.Draw(lifelogo, new Vector2(0, 0), Color.White);
            }

            spriteBatch.End();
            

            base.Draw(gameTime);
        }

        /// <summary>
        /// Scans pads One to Four in order and takes the first with A or Start held; if none is
        /// held, both ref arguments are left unchanged.
        /// </summary>
        private static void ControlSelect(ref PlayerIndex returnIndex, ref bool playerselected)
        {
            for (int i = (int)PlayerIndex.One; i <= (int)PlayerIndex.Four; i++)
            {
                PlayerIndex player = (PlayerIndex)i;
                if (GamePad.GetState(player).IsButtonDown(Buttons.A) ||
                    GamePad.GetState(player).IsButtonDown(Buttons.Start))
                {
                    returnIndex = player;
                    playerselected = true;
                    return;
                }
            }
        }

    }
}
