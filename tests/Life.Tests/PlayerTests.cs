using Xunit;

namespace Life.Tests
{
    public class PlayerTests
    {
        static bool[,] Grid(params (int x, int y)[] live)
        {
            bool[,] grid = new bool[20, 20];
            foreach ((int x, int y) in live)
                grid[x, y] = true;
            return grid;
        }

        [Fact]
        public void Blinker_turns_over_and_is_left_in_the_first_grid()
        {
            // The middle cell has 2 neighbours and survives, the ends have 1 and die, and the
            // cells beside the middle have 3 and are born.
            bool[,] grid1 = Grid((5, 4), (5, 5), (5, 6));
            bool[,] grid2 = new bool[20, 20];
            int cells = -1;

            new Player().updategrid(ref grid1, ref grid2, ref cells);

            Assert.Equal(Grid((4, 5), (5, 5), (6, 5)), grid1);
            Assert.Equal(3, cells);
        }
    }
}
