using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Runs the example in its own process, as a user does, writes command lines to it and reads its
/// screens.
/// </summary>
public class ExampleRun : IDisposable
{
    readonly Process process;
    public readonly StringBuilder errors = new StringBuilder();
    public string screen;

    public ExampleRun(params string[] lines)
    {
        process = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
            { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
        process.ErrorDataReceived += (sender, e) => { lock (errors) errors.AppendLine(e.Data); };
        process.BeginErrorReadLine();
        screen = Read();
        foreach (string line in lines) Send(line);
    }

    public string Send(string line)
    {
        process.StandardInput.WriteLine(line);
        return screen = Read();
    }

    string Read()
    {
        StringBuilder text = new StringBuilder();
        for (string line; !string.IsNullOrEmpty(line = process.StandardOutput.ReadLine()); ) text.AppendLine(line);
        return text.ToString();
    }

    /// <summary>
    /// True when the line ends the program.
    /// </summary>
    public bool Quits(string line)
    {
        process.StandardInput.WriteLine(line);
        return process.WaitForExit(10000);
    }

    /// <summary>
    /// The places of the objects of that name on the screen.
    /// </summary>
    public List<(int x, int y)> Positions(string name)
    {
        return Regex.Matches(screen, "^" + Regex.Escape(name) + @" \((-?\d+), (-?\d+)\)", RegexOptions.Multiline)
            .Select(m => (int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value))).ToList();
    }

    /// <summary>
    /// Steers Player 1 toward the food the screen shows, one frame a line, until done. A turn is
    /// pressed six frames after the last one at the soonest, only onto six free cells, and only when
    /// the food lies across, well behind, or the way ahead is shut. Walls and segments are kept
    /// clear; with Player 2 in play, so are its lane and (0, 0), where its new segments start, and
    /// the centre line is crossed left of x 10.
    /// </summary>
    public void SteerPlayer1(Func<bool> done)
    {
        (int x, int y) direction = (1, 0);
        int sinceTurn = 5;
        bool lane = screen.Contains("\nPlayer 2 (");
        for (int frame = 0; frame < 20000 && !done(); frame++)
        {
            (int x, int y) head = Positions("Player 1")[0], food = Positions("Food")[0];
            if (lane && head.y * food.y < 0 && food.x > 10) food = (10, food.y);
            HashSet<(int, int)> blocked = Positions("Segment(Clone)").ToHashSet();
            bool Free(int x, int y) => Math.Abs(x) < 30 && Math.Abs(y) < 15 && !blocked.Contains((x, y)) && !(lane && y == 0 && (x == 0 || x >= 20));
            (int x, int y) next = (head.x + direction.x, head.y + direction.y), left = (-direction.y, direction.x);
            int along = (food.x - next.x) * direction.x + (food.y - next.y) * direction.y;
            int across = (food.x - next.x) * left.x + (food.y - next.y) * left.y;
            (int x, int y) side = across < 0 ? (-left.x, -left.y) : left;
            bool shut = !Free(next.x + direction.x, next.y + direction.y);
            string key = null;
            if (sinceTurn >= 5 && (along == 0 && across != 0 || along <= -6 || shut))
            {
                foreach ((int x, int y) turn in new[] { side, (-side.x, -side.y) })
                {
                    if (key == null && (shut || turn == side) && Enumerable.Range(1, 6).All(i => Free(next.x + i * turn.x, next.y + i * turn.y)))
                    {
                        key = turn.x != 0 ? (turn.x > 0 ? "D" : "A") : (turn.y > 0 ? "W" : "S");
                        direction = turn;
                    }
                }
            }
            Send(key == null ? "wait 1" : "press " + key);
            sinceTurn = key == null ? sinceTurn + 1 : 0;
        }
    }

    public void Dispose()
    {
        if (!process.HasExited) process.Kill();
    }
}
