/*
 * Test data: datasets written in the .vgm line format that Form1.OpenFile reads, and the way a
 * user opens one through File > Open.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VGMA_v._0._2;

static class Data
{
    /// <summary>
    /// One sample's lines. Each landmark is "x y", with " m" for missing or " i" for
    /// inapplicable; group null gives the 0.2 layout, which has no group line.
    /// </summary>
    public static IEnumerable<string> Sample(string name, int? group, params string[] landmarks)
    {
        var lines = new List<string> { name, "", "" };
        if (group != null) lines.Add(group.Value.ToString());
        lines.AddRange(new[] { "0", "0", "0", "0", "1", "1", "0", "0", landmarks.Length.ToString() });
        foreach (var lm in landmarks)
        {
            var p = lm.Split(' ');
            lines.AddRange(new[] { p[0], p[1], (p.Length > 2 && p[2] == "m").ToString(), (p.Length > 2 && p[2] == "i").ToString() });
        }
        return lines;
    }

    /// <summary>A vector's lines: name, landmarks and the samples forced inapplicable.</summary>
    public static IEnumerable<string> Vector(string name, int lm1, int lm2, params int[] forced)
    {
        return new[] { name, lm1.ToString(), lm2.ToString(), forced.Length.ToString() }.Concat(forced.Select(f => f.ToString()));
    }

    public static string[] File(string version, string[] groups, IEnumerable<string>[] samples, IEnumerable<string>[] vectors, string[] guidelines)
    {
        var lines = new List<string> { version };
        if (groups != null) { lines.Add((groups.Length / 2).ToString()); lines.AddRange(groups); }
        lines.Add(samples.Length.ToString());
        foreach (var s in samples) lines.AddRange(s);
        lines.Add(vectors.Length.ToString());
        foreach (var v in vectors) lines.AddRange(v);
        if (guidelines != null) { lines.Add((guidelines.Length / 3).ToString()); lines.AddRange(guidelines); }
        return lines.ToArray();
    }

    static string N(double x)
    {
        return x.ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Five samples of four landmarks and three vectors: beta is alpha turned by 30 degrees,
    /// enlarged 1.5 times and moved; delta's landmark 4 is missing and eps's landmark 3
    /// inapplicable.
    /// </summary>
    public static string[] Five()
    {
        double[] a = { 100, 100, 300, 120, 280, 250, 120, 230 };
        var beta = new string[4];
        double t = System.Math.PI / 6;
        for (int i = 0; i < 4; i++)
            beta[i] = N(1.5 * (a[2 * i] * System.Math.Cos(t) - a[2 * i + 1] * System.Math.Sin(t)) + 400) + " " +
                      N(1.5 * (a[2 * i] * System.Math.Sin(t) + a[2 * i + 1] * System.Math.Cos(t)) + 50);
        return File("#VGMA_v.0.2.2", new[] { "Males", "-65536", "Females", "-16776961" },
            new[]
            {
                Sample("alpha", 0, "100 100", "300 120", "280 250", "120 230"),
                Sample("beta", 0, beta),
                Sample("gamma", 1, "100 100", "320 110", "300 260", "110 240"),
                Sample("delta", 1, "90 100", "310 130", "290 240", "130 220 m"),
                Sample("eps", -1, "110 90", "290 120", "270 260 i", "100 250"),
            },
            new[] { Vector("1 - 2", 0, 1), Vector("2 - 3", 1, 2), Vector("3 - 4", 2, 3) },
            new[] { "0", "2", "3" });
    }

    /// <summary>Opens a dataset through File > Open on a window that holds no data.</summary>
    public static void Open(Form1 form, string[] lines, string name = "data.vgm", params string[] answers)
    {
        Ui.Answer("Open|" + Ui.Vgm(name, lines));
        Ui.Answer(answers);
        Ui.Get<System.Windows.Forms.ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
    }
}
