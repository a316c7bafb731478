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

        [Fact]
        public void Cell_with_four_neighbours_dies_and_cells_with_three_survive()
        {
            // A plus sign: the centre has 4 neighbours, each arm 3, and each corner between two
            // arms 3 as well.
            bool[,] grid1 = Grid((5, 5), (4, 5), (6, 5), (5, 4), (5, 6));
            bool[,] grid2 = new bool[20, 20];
            int cells = 0;

            new Player().updategrid(ref grid1, ref grid2, ref cells);

            Assert.Equal(Grid((4, 5), (6, 5), (5, 4), (5, 6), (4, 4), (6, 4), (4, 6), (6, 6)), grid1);
            Assert.Equal(8, cells);
        }

        [Fact]
        public void Blinkers_on_the_four_edges_do_not_wrap_around()
        {
            bool[,] grid1 = Grid((0, 4), (0, 5), (0, 6), (19, 13), (19, 14), (19, 15),
                                 (4, 0), (5, 0), (6, 0), (13, 19), (14, 19), (15, 19));
            bool[,] grid2 = new bool[20, 20];
            int cells = 0;

            new Player().updategrid(ref grid1, ref grid2, ref cells);

            Assert.Equal(Grid((0, 5), (1, 5), (19, 14), (18, 14), (5, 0), (5, 1), (14, 19), (14, 18)), grid1);
            Assert.Equal(8, cells);
        }
    }
}
