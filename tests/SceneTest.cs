using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using KankuSim;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as the start does, on an empty data folder and home folder of its own.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), "kankusim-test-" + Guid.NewGuid().ToString("N"));
    protected readonly StringWriter output = new StringWriter();
    protected Host host;

    protected SceneTest() : this(1920, 1080) { }

    protected SceneTest(int width, int height)
    {
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("KANKUSIM_DATA", Path.Combine(folder, "data"));
        Environment.SetEnvironmentVariable("HOME", folder);
        host = new Host(output, width, height);
    }

    /// <summary>Starts the program again on the same folders, as a next run.</summary>
    protected void Restart() { host.End(); host = new Host(output); }

    protected void Run(params string[] lines)
    {
        foreach (string line in lines) host.Run(line);
    }

    /// <summary>Types a number on the keypad of the open panel, then presses Apply.</summary>
    protected void Enter(string number)
    {
        Run("GameManager.入力内容変更 12");
        foreach (char c in number) Run("GameManager.入力内容変更 " + (c == '.' ? 10 : c - '0'));
        Run("GameManager.パネル決定");
    }

    /// <summary>Builds a graph of the current variable from start to end by interval.</summary>
    protected void Graph(string variable, string start, string end, string interval)
    {
        Run("GameManager.パネル立ち上げ " + variable, "GameManager.グラフ作成パネルオン");
        Enter(start);
        Enter(end);
        Enter(interval);
        Run("GameManager.グラフ作成パネルオン");
    }

    /// <summary>The rows of the one CSV file written to ~/Downloads.</summary>
    protected string[][] Csv() =>
        File.ReadAllLines(Directory.GetFiles(Path.Combine(folder, "Downloads"), "*.csv").Single())
            .Select(line => line.Split(',')).ToArray();

    protected static float[] Row(string[][] csv, string heading) =>
        csv.Single(row => row[0] == heading).Skip(2).Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();

    protected GameManager GameManager => host.Scene.Get<GameManager>();
    protected 計算処理用 計算処理用 => host.Scene.Get<計算処理用>();

    /// <summary>The number that a label starts with, such as 46.83 in "46.8267cmH2O".</summary>
    protected static float Number(string text) =>
        float.Parse(Regex.Match(text, @"^-?[0-9.]+(E[-+]?[0-9]+)?").Value, CultureInfo.InvariantCulture);

    public void Dispose()
    {
        host.End();
        Directory.Delete(folder, true);
    }
}
