/*
 * Builds and manages the square letter puzzle in the tool scene. Compute reads the current
 * puzzle's clue words and lays each word out as a chain of adjacent cells. It fills the leftover
 * cells with hidden '.' tiles, places every tile in local space and gives each one a colour. A
 * layout comes either from saved point lists or from CalculateGridPoints, which grows each word
 * outward from a random seed cell on a private integer Grid, with up to ten attempts. The
 * flattened point list must follow word order and each word's letter order, because Compute hands
 * the points to tiles in exactly that order. Compute fills spellTiles and tilePositions, which
 * Rotate, Pop, Reset and gridString then read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;

public class SLToolGrid
{
    /// <summary>
    /// Gameobject this grid should be spawned under.
    /// </summary>
    GameObject root;

    /// <summary>
    /// Dimensions of entire grid.
    /// </summary>
    public int gridSize;

    /// <summary>
    /// Actual GameObjects of grid.
    /// </summary>
    SLToolTile[,] spellTiles;

    /// <summary>
    /// Real index positions of grid.
    /// </summary>
    Vector3[,] tilePositions;

    /// <summary>
    /// One SLToolWord per clue, in the puzzle's clue order. Compute rebuilds this list, and its
    /// order decides which points each word's tiles receive.
    /// </summary>
    public List<SLToolWord> words;

    /// <summary>
    /// Working state for one word during layout. points runs from head to tail, and each new cell
    /// is a free 8-neighbour of one end, so consecutive points are always adjacent.
    /// </summary>
    private class Word
    {
        /// <summary>
        /// Index of the word in wordLengths. It is also the value written into the Grid cells the
        /// word occupies and the key for the final ordering.
        /// </summary>
        public int id;
        public int length;
        public List<int[]> points;
        public Word(int id, int length)
        {
            this.id = id;
            this.length = length;
            this.points = new List<int[]>();
        }

        /// <summary>
        /// placed counts the cells taken so far, and needed reaches 0 when the word is complete;
        /// e.g. length 5 with 2 placed gives needed 3.
        /// </summary>
        public int placed { get { return points.Count; } }
        public int needed { get { return length - placed; } }

        /// <summary>
        /// Free neighbours around both ends. A one-cell word counts its single cell once so it is
        /// not doubled.
        /// </summary>
        public int NumConnections(Grid grid)
        {
            if (placed == 1)
            {
                return grid.NumConnections(points[0]);
            }
            else
            {
                return grid.NumConnections(points[0]) + grid.NumConnections(points[placed - 1]);
            }
        }

        /// <summary>
        /// Same end rule as NumConnections, but counts neighbouring free cells that are themselves
        /// fully boxed in, as judged by Grid.IsDeadEnd.
        /// </summary>
        public int NumDeadEnds(Grid grid)
        {
            int count = 0;
            if (placed == 1)
            {
                count = grid.NumDeadEnds(points[0]);
            }
            else
            {
                count = grid.NumDeadEnds(points[0]) + grid.NumDeadEnds(points[placed - 1]);
            }
            return count;
        }

        /// <summary>
        /// Picks which end to extend and returns a random free neighbour of that end, or null if it
        /// has none. isHead tells AddConnection where to put the result.
        /// </summary>
        public int[] GetConnection(Grid grid, ref bool isHead)
        {
            // A single cell is both ends, so it always grows at the tail.
            if (placed == 1)
            {
                isHead = false;
                return grid.GetConnection(points[0]);
            }

            // First check if either end has a connection
            int deadEnds0 = 0;
            int deadEnds1 = 0;

            deadEnds0 = grid.NumDeadEnds(points[0]);
            deadEnds1 = grid.NumDeadEnds(points[points.Count - 1]);

            // Neither end borders an isolated free cell, so a coin flip picks the end.
            if (deadEnds0 == 0 && deadEnds1 == 0)
            {
                if (Random.value > 0.5f)
                {
                    isHead = true;
                    return grid.GetConnection(points[0]);
                }
                else
                {
                    isHead = false;
                    return grid.GetConnection(points[points.Count - 1]);
                }
            }
            else if (deadEnds0 == 0 && deadEnds1 > 0)
            {
                isHead = false;
                return grid.GetConnection(points[points.Count - 1]);
            }
            else if (deadEnds0 > 0 && deadEnds1 == 0)
            {
                isHead = true;
                return grid.GetConnection(points[0]);
            }
            else if (deadEnds0 < deadEnds1)
            {
                isHead = true;
                return grid.GetConnection(points[0]);
            }
            else
            {
                isHead = false;
                return grid.GetConnection(points[points.Count - 1]);
            }
        }

        /// <summary>
        /// Keeps points in path order: growth at the head is prepended and growth at the tail is
        /// appended.
        /// </summary>
        public void AddConnection(int[] point, bool isHead)
        {
            if (isHead)
            {
                points.Insert(0, point);
            }
            else
            {
                points.Add(point);
            }
        }
    }

    /// <summary>
    /// Square occupancy map indexed [x, y]. A value of -1 marks a free cell; any other value is the
    /// id of the word that holds the cell.
    /// </summary>
    private class Grid
    {
        public int[,] data;

        public Grid(int size)
        {
            data = new int[size, size];
            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    data[i, j] = -1;
                }
            }
        }

        /// <summary>
        /// width is the first index (x) and height the second (y); both equal the constructor size.
        /// </summary>
        public int width { get { return data.GetLength(0); } }
        public int height { get { return data.GetLength(1); } }

        /// <summary>
        /// Is this point a valid deadEnd.
        /// </summary>
        public bool IsDeadEnd(int[] p)
        {
            // Cells that are out of range or occupied are never dead ends.
            if (p[0] < 0 || p[1] < 0 || p[0] + 1 > width || p[1] + 1 > height)
            {
                return false;
            }

            if (data[p[0],p[1]] != -1)
            {
                return false;
            }

            // A free cell is a dead end only when every in-bounds cell among its eight neighbours
            // is taken, so a corner cell needs just three.
            bool surrounded = true;
            for (int y = p[1]-1; y <= p[1] + 1; y++)
            {
                for (int x = p[0]-1; x <= p[0] + 1; x++)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                    {
                        continue;
                    }
                    
                    if (x == p[0] && y == p[1])
                    {
                        continue;
                    }

                    if (data[x,y] == -1)
                    {
                        surrounded = false;
                    }
                }
            }

            return surrounded;
        }

        /// <summary>
        /// Counts how many of p's in-bounds neighbours are dead ends, skipping p itself. An
        /// out-of-range p gives 0.
        /// </summary>
        public int NumDeadEnds(int[] p)
        {
            int count = 0;

            if (p[0] < 0 || p[1] < 0 || p[0] + 1 > width || p[1] + 1 > height)
            {
                return 0;
            }

            for (int y = p[1] - 1; y <= p[1] + 1; y++)
            {
                for (int x = p[0] - 1; x <= p[0] + 1; x++)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                    {
                        continue;
                    }

                    if (x == p[0] && y == p[1])
                    {
                        continue;
                    }

                    if (IsDeadEnd(new int[] { x, y }))
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Counts the free cells among p's up to eight neighbours, e.g. 3 for a corner cell of an
        /// empty grid.
        /// </summary>
        public int NumConnections(int[] p)
        {
            int count = 0;

            if (p[0] < 0 || p[1] < 0 || p[0] + 1 > width || p[1] + 1 > height)
            {
                return 0;
            }

            for (int y = p[1] - 1; y <= p[1] + 1; y++)
            {
                for (int x = p[0] - 1; x <= p[0] + 1; x++)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                    {
                        continue;
                    }

                    if (x == p[0] && y == p[1])
                    {
                        continue;
                    }

                    if (data[x,y] == -1)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Collects every free cell, runs the Shuffle extension on the list and returns the first
        /// entry.
        /// </summary>
        public int[] GetRandomPoint()
        {
            List<int[]> points = new List<int[]>();
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    if (data[i,j] == -1)
                    {
                        points.Add(new int[] {i, j});
                    }
                }
            }
            points.Shuffle();
            return points[0];
        }

        /// <summary>
        /// Returns one of point's free neighbours, picked after Shuffle. It returns null if point
        /// is out of range or fully surrounded, and the caller then places nothing that pass.
        /// </summary>
        public int[] GetConnection(int[] point)
        {
            if (point[0] < 0 || point[1] < 0 || point[0] + 1 > width || point[1] + 1 > height)
            {
                return null;
            }

            List<int[]> points = new List<int[]>();
            for (int y = point[1] - 1; y <= point[1] + 1; y++)
            {
                for (int x = point[0] - 1; x <= point[0] + 1; x++)
                {
                    if (x < 0 || x >= width || y < 0 || y >= height)
                    {
                        continue;
                    }

                    if (x == point[0] && y == point[1])
                    {
                        continue;
                    }

                    if (data[x, y] == -1)
                    {
                        points.Add(new int[]{x,y});
                    }
                }
            }

            if (points.Count == 0)
            {
                return null;
            }

            points.Shuffle();
            return points[0];
        }

        /// <summary>
        /// A new Grid is made for each layout attempt, so cells are only ever claimed, never freed.
        /// </summary>
        public void Mark(int[] p, int id)
        {
            data[p[0], p[1]] = id;
        }

        /// <summary>
        /// Logs the raw cell ids row by row, with y outer, for debugging.
        /// </summary>
        public void Print(string label = "")
        {
            CustomDebug.Log("               "+label);
            for (int y = 0; y < height; y++)
            {
                string s = "               ";
                for (int x = 0; x < width; x++)
                {
                    s += string.Empty + data[x, y] + "        ";
                }
                CustomDebug.Log(s);
            }
        }
    }


    /// <summary>
    /// Computes the grid points each word occupies for the given size and word lengths.
    /// Sets points to null if no layout was found in time.
    /// </summary>
    void CalculateGridPoints(int size, List<int> wordLengths, ref List<int[]> points)
    {
        // Instance of grid. Data is initially -1, meaning no grid points are taken.
        Grid grid = new Grid(size);

        // Word ids follow the wordLengths index, which is also the order of Compute's words list.
        List<Word> words = new List<Word>();
        for (int i = 0; i < wordLengths.Count; i++)
        {
            words.Add(new Word(i, wordLengths[i]));
        }

        // Sort by descending word size
        words = words.OrderByDescending(w => w.length).ToList();

        // For every word, place a random starting point
        foreach (Word w in words)
        {
            // Longer words are seeded first, each on a random free cell.
            int[] randomPoint = grid.GetRandomPoint();
            w.AddConnection(randomPoint, true);
            grid.Mark(randomPoint, w.id);
        }

        // Counts passes of the growth loop for the failsafe below.
        int count = 0;
        while (words.Where(w => w.needed > 0).Count() > 0)
        {
            // Sort by descending number of points needed
            words = words.OrderByDescending(w => w.needed).ToList();
            string l = string.Empty;
            foreach (Word w in words)
            {
                l += w.id + "(" + w.needed + "), ";
            }

            // Grab all the words, ordered by the number of endpoints with ZERO open connections
            List<Word> open = words.Where(w => w.NumDeadEnds(grid) > 0 && w.placed < w.length).OrderBy(w => w.NumDeadEnds(grid)).ToList();

            // Words bordering isolated free cells are served first, fewest first. LINQ ordering is
            // stable, so ties keep the needed-descending order set above.
            if (open.Count() > 0)
            {
                bool isHead = false;
                // Only one word is extended per pass. A null result leaves the grid unchanged, and
                // the loop tries again.
                int[] p = open[0].GetConnection(grid, ref isHead);
                if (p != null)
                {
                    open[0].AddConnection(p, isHead);
                    grid.Mark(p, open[0].id);
                }
            }
            else
            {
                // Since this word exists, there must be open connections, since we trust Grid.IsDeadEnd()
                List<Word> remaining = words.Where(w => w.needed > 0).OrderBy(w => w.NumConnections(grid)).ToList();
                // Otherwise the unfinished word with the fewest free cells around its ends grows
                // first; e.g. a word with 1 free neighbour goes before one with 5.
                if (remaining.Count > 0)
                {
                    bool isHead = false;
                    int[] p = remaining[0].GetConnection(grid, ref isHead);
                    if (p != null)
                    {
                        remaining[0].AddConnection(p, isHead);
                        grid.Mark(p, remaining[0].id);
                    }
                }
            }

            // Failsafe
            if (count++ > gridSize * gridSize * 2)
            {
                // Gives up once the pass counter exceeds gridSize × gridSize × 2 (50 for a 5×5
                // grid). A null result tells Compute to try again.
                points = null;
                return;
            }
        }

        // Restores id order and concatenates each word's points from head to tail. Compute can
        // then hand them out word by word, letter by letter.
        words = words.OrderBy(w => w.id).ToList();
        foreach (Word w in words)
        {
            foreach (int[] p in w.points)
            {
                points.Add(p);
            }
        }
    }

    /// <summary>
    /// Stores only the parent; Compute must run before anything reads spellTiles.
    /// </summary>
    public SLToolGrid(GameObject root)
    {
        this.root = root;
    }

    /// <summary>
    /// Builds the grid at once from saved point lists, one list per word, instead of generating a
    /// layout.
    /// </summary>
    public SLToolGrid(GameObject root, List<List<int[]>> loadWords)
    {
        this.root = root;
        Compute(loadWords);
    }

    bool _showColors;
    /// <summary>
    /// Forwards the flag to every word, and each word forwards it to its tiles.
    /// </summary>
    public bool showColors
    {
        get { return _showColors; }
        set
        {
            _showColors = value;
            if (words != null)
            {
                foreach (SLToolWord w in words)
                {
                    w.showColors = _showColors;
                }
            }
        }
    }

    /// <summary>
    /// Get one long string of letters in this grid
    /// </summary>
    public string gridString
    {
        // Reads row by row from y = 0, left to right, giving gridSize² letters with '.' for filler
        // cells.
        get
        {
            string s = string.Empty;
            for (int y = 0; y < gridSize; y++)
            {
                for (int x = 0; x < gridSize; x++)
                {
                    s += spellTiles[x, y].letter;
                }
            }
            return s;
        }
    }

    /// <summary>
    /// Looks up the tagged controller on every access. level, puzzle and gridRoot all come from it.
    /// </summary>
    public SLToolController tool
    {
        get
        {
            GameObject toolController = GameObject.FindWithTag("ToolController");
            return toolController.GetComponent<SLToolController>();
        }
    }

    /// <summary>
    /// Given the txt format of the grid, construct the grid in 2d space.
    /// </summary>
    public bool Compute(List<List<int[]>> loadWords = null)
    {
        // level and puzzle are 1-based, while the puzzle table is 0-based.
        SLPuzzleData puzzle = SLPuzzleDataConst.GetPuzzle(tool.level - 1, tool.puzzle - 1);
        // Resets the z-stacking counter that each tile advances in its Start.
        SLToolTile.count = 0;

        float outerGridWidth = 0.65f;
        float paddingFactor = 0.95f;
        float h = 0;
        float v = 0;
        float gridYDimension = 6.666666f;

        int minGridSize = 2;

        gridSize = puzzle.size;
        
        // Sizes are divided by at least 2, so a 1×1 puzzle gets a tile the size of a 2×2 one.
        int workingGridSize = gridSize < minGridSize ? minGridSize : gridSize;
        float dimension = outerGridWidth / workingGridSize * paddingFactor;

        float step = paddingFactor * gridYDimension / workingGridSize;
        // For a 5×5 grid, step = 0.95 × 6.666666 / 5 ≈ 1.267, so startX ≈ −2.533 and startY ≈
        // 2.533. Tile centres then run from −2.533 to 2.533, centring the grid on (h, v).
        float startX = step * gridSize / -2 + 0.5f * step + h;
        float startY = step * gridSize / 2 - 0.5f * step + v;
        float x = startX;
        float y = startY;

        spellTiles = new SLToolTile[gridSize, gridSize];
        tilePositions = new Vector3[gridSize, gridSize];

        // Add words to an array of words to sort through later
        words = new List<SLToolWord>();
        // Restarts the colour index that each SLToolWord takes in Initialize, so the first clue
        // gets the first colour.
        SLToolWord.colorCount = 0;

        string s = string.Empty;
        foreach (string t in puzzle.clues)
        {
            // Each word lives as a component on root and creates its own letter tiles in
            // Initialize.
            SLToolWord sp = root.AddComponent<SLToolWord>();
            sp.Initialize(t);
            words.Add(sp);

            s += t + "(" + t.Length + "), ";
        }

        // Prints the word and the length
        CustomDebug.Log("Computing " + gridSize + "x" + gridSize + " grid: " + s);

        // Calculate how big the entire grid is going to be
        List<int> wordLengths = new List<int>();
        List<int[]> allPositions = null;

        foreach (SLToolWord st in words)
        {
            wordLengths.Add(st.text.Length);
        }

        // If loadWords is specified...load
        if (loadWords != null)
        {
            // Saved lists are flattened in the same word-then-letter order that
            // CalculateGridPoints produces.
            allPositions = new List<int[]>();
            foreach (List<int[]> c in loadWords)
            {
                foreach (int[] d in c)
                {
                    allPositions.Add(d);
                }
            }
        }
        else
        {
            // Compute all the points on the grid that each word resides
            for (int tries = 0; tries < 10; tries++)
            {
                // Uses a fresh list for each attempt; a failed attempt sets it to null.
                allPositions = new List<int[]>();
                CalculateGridPoints(this.gridSize, wordLengths, ref allPositions);

                if (allPositions == null)
                {
                    continue;
                }
                else
                {
                    break;
                }
            }
        }

        // At this point something went wrong?
        if (allPositions == null)
        {
            // After ten failed attempts, the children of root are destroyed and false tells the
            // caller no grid was built.
            Destroy();
            return false;
        }

        // Go through and create all the ToolTiles
        foreach (SLToolWord w in words)
        {
            // Consumes positions from the front, so each point goes to the next letter tile in
            // word order. spellTiles is indexed [x, y].
            foreach (SLToolTile t in w.tiles)
            {
                t.xPos = allPositions[0][0];
                t.yPos = allPositions[0][1];
                spellTiles[t.xPos, t.yPos] = t;
                allPositions.RemoveAt(0);
            }
        }

        // Fill in the remaining spots on the grid with periods
        for (int j = 0; j < this.gridSize; j++)
        {
            for (int i = 0; i < this.gridSize; i++)
            {
                // Cells that no word claimed get a '.' tile. Setting isEmpty also sets isUsed,
                // which deactivates the tile.
                if (spellTiles[i, j] == null)
                {
                    GameObject tile = Object.Instantiate(Resources.Load("ToolTile"), new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
                    tile.transform.SetParent(this.root.transform, false);
                    tile.transform.localScale = new Vector3(dimension, dimension, dimension);

                    SLToolTile emptyTile = tile.GetComponent<SLToolTile>();
                    emptyTile.isEmpty = true;
                    emptyTile.letter = ".";
                    emptyTile.xPos = i;
                    emptyTile.yPos = j;
                    spellTiles[i, j] = emptyTile;
                }
            }
        }

        // Now set the real positions for all the tiles
        for (int i = 0; i < gridSize; i++)
        {
            for (int j = 0; j < gridSize; j++)
            {
                // The outer loop is the row: x steps right per column and y steps down per row, so
                // y index 0 is the top row. tilePositions stays fixed even when Rotate moves
                // tiles.
                tilePositions[j, i] = new Vector3(x, y, 0);
                x += step;
            }

            x = startX;
            y -= step;
        }

        // Set the actual position of instantiated tiles to tile positions
        for (int j = 0; j < gridSize; j++)
        {
            for (int i = 0; i < gridSize; i++)
            {
                // Each tile is placed by its own xPos and yPos.
                spellTiles[i, j].gameObject.transform.localPosition = tilePositions[spellTiles[i, j].xPos, spellTiles[i, j].yPos];
            }
        }

        // Now that the words are placed, compute the color for each tile
        AssignColors();

        // Show fades in and pops the active tiles, while filler tiles stay inactive.
        Show();
        return true;
    }

    /// <summary>
    /// Scans rows top to bottom, left to right. Each tile gets a random palette colour not used by
    /// its left, upper-left, upper or upper-right neighbour, the four already coloured. Every
    /// 8-adjacent pair has one member earlier in the scan, so no two touching tiles share
    /// tileColor. With eight colours and at most four removed, at least four choices remain.
    /// </summary>
    void AssignColors()
    {
        // First compute for word colors
        for (int y = 0; y < gridSize; y++)
        {
            for (int x = 0; x < gridSize; x++)
            {
                Dictionary<SLColorType, int> colors = new Dictionary<SLColorType, int>();
                colors.Add(SLColorType.Pink, 0);
                colors.Add(SLColorType.Blue, 0);
                colors.Add(SLColorType.Orange, 0);
                colors.Add(SLColorType.Green, 0);
                colors.Add(SLColorType.Purple, 0);
                colors.Add(SLColorType.Yellow, 0);
                colors.Add(SLColorType.Red, 0);
                colors.Add(SLColorType.Cyan, 0);

                if (x > 0)
                {
                    colors.Remove(this.spellTiles[x - 1, y].tileColor);
                }

                if (y > 0)
                {
                    colors.Remove(this.spellTiles[x, y - 1].tileColor);
                }

                if (x < this.gridSize - 1 && y > 0)
                {
                    colors.Remove(this.spellTiles[x + 1, y - 1].tileColor);
                }

                if (x > 0 && y > 0)
                {
                    colors.Remove(this.spellTiles[x - 1, y - 1].tileColor);
                }

                List<SLColorType> keysRemaining = colors.Keys.ToList();
                spellTiles[x, y].tileColor = keysRemaining[Random.Range(0, keysRemaining.Count())];
                // Applies the palette colour rather than the word colour.
                spellTiles[x, y].showColors = false;
            }
        }
    }
    
    /// <summary>
    /// Show all the spell tile graphics.
    /// </summary>
    private void Show()
    {
        for (int i = 0; i < this.gridSize; i++)
        {
            for (int j = 0; j < this.gridSize; j++)
            {
                this.spellTiles[i, j].Show();
            }
        }
    }

    /// <summary>
    /// Rotate the puzzle 90 degrees clockwise.
    /// </summary>
    public void Rotate(bool animate = false)
    {
        // A separate array keeps source tiles that have not been read yet from being overwritten
        // mid-loop.
        SLToolTile[,] newGrid = new SLToolTile[gridSize, gridSize];

        for (int i = 0; i < gridSize; i++)
        {
            for (int j = 0; j < gridSize; j++)
            {
                if (animate)
                {
                    // Tile (i, j) goes to slot (j, n−1−i); with n = 4, the tile at (0, 0), the
                    // top-left, moves to (0, 3), the bottom-left. tilePositions itself is not
                    // rotated; tiles move between its slots.
                    spellTiles[i, j].gameObject.transform.DOLocalMove(tilePositions[j, gridSize - i - 1], 0.5f).SetEase(Ease.OutQuart);
                }
                else
                {
                    spellTiles[i, j].gameObject.transform.localPosition = tilePositions[j, gridSize - i - 1];
                }

                newGrid[j, gridSize - i - 1] = spellTiles[i, j];
                // Keeps each tile's own coordinates in step with its new slot.
                newGrid[j, gridSize - i - 1].xPos = j;
                newGrid[j, gridSize - i - 1].yPos = gridSize - i - 1;
            }
        }
        spellTiles = newGrid;
    }

    /// <summary>
    /// Logs each tile's letter and stored coordinates. Each logged line holds one x index, so
    /// columns print as lines.
    /// </summary>
    private void Print()
    {
        for (int i = 0; i < gridSize; i++)
        {
            string s = string.Empty;
            for (int j = 0; j < gridSize; j++)
            {
                s += "(" + this.spellTiles[i, j].letter + "-" + this.spellTiles[i, j].xPos + "," + this.spellTiles[i, j].yPos + ")  ";
            }
            CustomDebug.Log(s);
        }
    }

    /// <summary>
    /// Plays the pop animation for all tiles. Used for GoodGame
    /// </summary>
    public void Pop()
    {
        for (int y = 0; y < gridSize; y++)
        {
            for (int x = 0; x < gridSize; x++)
            {
                // Each tile gets its own random delay of up to 0.1 s.
                spellTiles[x, y].Pop(Random.Range(0f,0.1f));
            }
        }
    }

    /// <summary>
    /// Resets from a ComputeFromGrid to the normal grid.
    /// </summary>
    public void Reset()
    {
        for (int y = 0; y < gridSize; y++)
        {
            for (int x = 0; x < gridSize; x++)
            {
                if (spellTiles[x, y] != null)
                {
                    // Tiles reactivate and replay Show unless they are filler.
                    spellTiles[x, y].Reset();
                }
            }
        }
    }

    /// <summary>
    /// Destroy all GameObjects under the root node.
    /// </summary>
    public void Destroy()
    {
        // Destroys each child of root; Unity defers this to the end of the frame. Components on
        // root itself, such as the SLToolWord instances, remain.
        foreach (Transform a in root.transform)
        {
            Object.Destroy(a.gameObject);
        }
    }
}
