using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Life
{
	/// <summary>
	/// Both grids must be at least 20 by 20; the loops hard-code that size and treat index 19 as
	/// the last row and column.
	/// </summary>
	class Player
	{
		// Updates the grid system to progess to the next generation.
		public void updategrid(ref bool[,] lifeGrid1, ref bool[,] lifeGrid2, ref int cells) 
		{
			// Reset here because cells counts only the live cells of the generation being built,
			// not a running total.
			cells = 0;

			// Determines how many live neighbor cells there are in each cell.
			for(int x = 0; x < 20; x++)
			{
				for(int y = 0; y < 20; y++)
				{
					// Reset per cell; the live and dead branches never both run for one cell, so
					// the count is never doubled.
					int neighbors = 0;

					// If the cell is alive execute the following to determine next generation.
					if(lifeGrid1[x, y] == true)
					{
						//Checks above the cell.
						if(y > 0)
						{
							if(lifeGrid1[x, y - 1] == true)
							{
								neighbors++;
							}
						}
						//Checks below the cell.
						if(y < 19)
						{
							if(lifeGrid1[x, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks the right of the cell.
						if(x < 19)
						{
							if(lifeGrid1[x + 1, y] == true)
							{
								neighbors++;
							}
						}
						//Checks the left of the cell.
						if(x > 0)
						{
							if(lifeGrid1[x - 1, y] == true)
							{
								neighbors++;
							}
						}
						//Checks top left of the cell.
						if(x > 0 && y > 0)
						{
							if(lifeGrid1[x - 1, y - 1] == true)
							{
								neighbors++;
							}
						}
						//Checks bottom left of the cell.
						if(x > 0 && y < 19)
						{
							if(lifeGrid1[x - 1, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks top right of the cell.
						if(x < 19 && y < 19)
						{
							if(lifeGrid1[x + 1, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks bottom right of the cell.
						if(x < 19 && y > 0)
						{
							if(lifeGrid1[x + 1, y - 1] == true)
							{
								neighbors++;
							}
						}

						//Die of isolation or overcrowding.
						if(neighbors < 2 || neighbors > 3)
						{
							lifeGrid2[x, y] = false;
						}
						//Continue to another generation and live.
						if(neighbors == 2 || neighbors == 3)
						{
							lifeGrid2[x, y] = true;

							cells++;
						}
					}

					// If the cell is dead execute the following to determine next generation.
					if(lifeGrid1[x, y] == false)
					{
						//Checks above the cell.
						if(y > 0)
						{
							if(lifeGrid1[x, y - 1] == true)
							{
								neighbors++;
							}
						}
						//Checks below the cell.
						if(y < 19)
						{
							if(lifeGrid1[x, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks the right of the cell.
						if(x < 19)
						{
							if(lifeGrid1[x + 1, y] == true)
							{
								neighbors++;
							}
						}
						//Checks the left of the cell.
						if(x > 0)
						{
							if(lifeGrid1[x - 1, y] == true)
							{
								neighbors++;
							}
						}
						//Checks top left of the cell.
						if(x > 0 && y > 0)
						{
							if(lifeGrid1[x - 1, y - 1] == true)
							{
								neighbors++;
							}
						}
						//Checks bottom left of the cell.
						if(x > 0 && y < 19)
						{
							if(lifeGrid1[x - 1, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks top right of the cell.
						if(x < 19 && y < 19)
						{
							if(lifeGrid1[x + 1, y + 1] == true)
							{
								neighbors++;
							}
						}
						//Checks bottom right of the cell.
						if(x < 19 && y > 0)
						{
							if(lifeGrid1[x + 1, y - 1] == true)
							{
								neighbors++;
							}
						}

						//Cell becomes alive via reproduction.
						if(neighbors == 3)
						{
							lifeGrid2[x, y] = true;
							cells++;
						}

						//Cell stays dead.
						if(neighbors != 3)
						{
							lifeGrid2[x, y] = false;
						}
					}
				}
			}

			// Transfers grid 2 to grid 1 to continue grid system.
			for(int x = 0; x < 20; x++)
			{
				for(int y = 0; y < 20; y++)
				{
					// Copy only after every cell is computed: lifeGrid1 must stay unchanged during
					// the scan, or later cells would count neighbours already moved to the next
					// generation.
					lifeGrid1[x, y] = lifeGrid2[x, y];
				}
			}
		}
	}
}
