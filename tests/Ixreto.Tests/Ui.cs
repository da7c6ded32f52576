using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Test helpers: drive the dialogs a handler opens, and make scratch folders.</summary>
static class Ui
{
    /// <summary>
    /// Runs act; each modal dialog that opens meanwhile is recorded (a message box by its text,
    /// another form by its caption) and handed to drive, or closed with OK when drive is null.
    /// </summary>
    public static List<string> WithDialogs(Action act, Action<Form> drive = null)
    {
        List<string> seen = new List<string>();
        HashSet<Form> handled = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || handled.Contains(f))
                    continue;
                handled.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
                if (drive != null)
                    drive(f);
                else
                    f.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        try
        {
            act();
        }
        finally
        {
            timer.Stop();
            timer.Dispose();
        }
        return seen;
    }

    public static void Invoke(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }

    public static string TempFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), "ixreto-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    public static void Write(string folder, string relative, string text)
    {
        string path = Path.Combine(folder, relative.Replace('\\', Path.DirectorySeparatorChar));
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }
}
