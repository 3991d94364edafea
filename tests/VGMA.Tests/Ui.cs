/*
 * Test helper: runs each test on its own STA thread with a shown Form1, reaches the window's
 * private controls and handlers by name, and answers its modal dialogs (message boxes and file
 * dialogs) from a queue, the way a user would click or type in them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VGMA_v._0._2;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "vgma-tests-" + Guid.NewGuid().ToString("N"));

    static readonly Queue<string> answers = new Queue<string>();
    public static readonly List<string> Messages = new List<string>();
    static string unexpected;

    static Ui()
    {
        AppDomain.CurrentDomain.DomainUnload += (s, e) => { if (Directory.Exists(Dir)) Directory.Delete(Dir, true); };
    }

    /// <summary>Runs body against a new, shown main window with autosave stopped.</summary>
    public static void Run(Action<Form1> body)
    {
        Exception error = null;
        var thread = new Thread(() =>
        {
            answers.Clear();
            Messages.Clear();
            unexpected = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerDialog();
            timer.Start();
            Form1 form = null;
            try
            {
                form = new Form1();
                Get<System.Windows.Forms.Timer>(form, "timerAutosave").Enabled = false;
                form.Show();
                Application.DoEvents();
                body(form);
                if (unexpected != null) throw new Exception("Unexpected dialog: " + unexpected);
                if (answers.Count > 0) throw new Exception("Dialog never shown for: " + answers.Peek());
            }
            catch (Exception ex) { error = ex; }
            finally
            {
                timer.Stop();
                if (form != null && !form.IsDisposed) { form.Sample.Clear(); form.Close(); form.Dispose(); }
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) throw new Exception(error.Message, error);
    }

    /// <summary>Queues answers for the next dialogs: a button caption, or "caption|text to type".</summary>
    public static void Answer(params string[] list)
    {
        foreach (var a in list) answers.Enqueue(a);
    }

    static void AnswerDialog()
    {
        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
        if (dialog == null) return;
        var text = dialog.GetType().GetField("msgbox_text", All);
        if (text != null) Messages.Add((string)text.GetValue(dialog));
        if (answers.Count == 0)
        {
            unexpected = unexpected ?? dialog.Text + " " + (text == null ? "" : text.GetValue(dialog));
            dialog.Close();
            return;
        }
        var answer = answers.Dequeue().Split('|');
        var controls = dialog.Controls.Cast<Control>().ToList();
        if (answer.Length > 1) controls.OfType<ComboBox>().First(c => c.Focused).Text = answer[1];
        controls.OfType<Button>().First(b => b.Text == answer[0]).PerformClick();
    }

    public static T Get<T>(object owner, string field)
    {
        return (T)owner.GetType().GetField(field, All).GetValue(owner);
    }

    /// <summary>Calls a handler or method of the window by name, rethrowing what it throws.</summary>
    public static object Call(object owner, string method, params object[] args)
    {
        try
        {
            return owner.GetType().GetMethods(All).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(owner, args);
        }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
    }

    public static void Click(Form1 form, string button)
    {
        Get<Button>(form, button).PerformClick();
        Application.DoEvents();
    }

    /// <summary>A click on the digitizer image at (x, y) in picture box pixels.</summary>
    public static void ClickImage(Form1 form, double x, double y, MouseButtons button = MouseButtons.Left)
    {
        Call(form, "pbDigitizer_MouseClick", Get<PictureBox>(form, "pbDigitizer"), new MouseEventArgs(button, 1, (int)x, (int)y, 0));
    }

    /// <summary>Chooses an item of one of the window's context menus.</summary>
    public static void Choose(Form1 form, string menu, string item)
    {
        var strip = Get<ContextMenuStrip>(form, menu);
        strip.Close();
        var clicked = strip.Items.Cast<ToolStripItem>().First(i => i.Text == item);
        Call(form, menu + "_ItemClicked", strip, new ToolStripItemClickedEventArgs(clicked));
    }

    public static string Temp(string name)
    {
        Directory.CreateDirectory(Dir);
        return Path.Combine(Dir, name);
    }

    /// <summary>Writes a small JPEG specimen photo.</summary>
    public static string Jpeg(string name)
    {
        var path = Temp(name);
        using (var bitmap = new Bitmap(200, 150))
        using (var g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            g.FillEllipse(Brushes.SaddleBrown, 40, 30, 120, 90);
            bitmap.Save(path, ImageFormat.Jpeg);
        }
        return path;
    }

    /// <summary>Adds a sample through the Add sample button and the file dialog.</summary>
    public static void AddSample(Form1 form, string name)
    {
        Answer("Open|" + Jpeg(name));
        Click(form, "bAddSample");
    }

    /// <summary>Digitizes landmarks on the selected sample by clicks in Landmarks mode.</summary>
    public static void Landmarks(Form1 form, params double[] xy)
    {
        Click(form, "bPlotLM");
        for (int i = 0; i < xy.Length; i += 2) ClickImage(form, xy[i] * form.zoom, xy[i + 1] * form.zoom);
    }

    /// <summary>Makes a vector by clicking its two landmarks in Vectors mode.</summary>
    public static void MakeVector(Form1 form, int lm1, int lm2)
    {
        Click(form, "bPlotVectors");
        var s = form.Sample[form.sel];
        ClickImage(form, s.Xdig[lm1] * form.zoom, s.Ydig[lm1] * form.zoom);
        ClickImage(form, s.Xdig[lm2] * form.zoom, s.Ydig[lm2] * form.zoom);
    }

    public static string Vgm(string name, params string[] lines)
    {
        var path = Temp(name);
        File.WriteAllLines(path, lines);
        return path;
    }
}
