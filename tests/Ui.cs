/*
 * Helpers for the WinForms tests: temporary directories, reflection access to fields, and a timer
 * that handles the next modal window. OnModal must be armed before the call that opens the window,
 * because that call blocks in the window's loop, where the timer then ticks. PumpUntil runs
 * messages for waits that happen outside such a loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>测试用：临时工作目录、私有字段、以及在模态对话框打开时操作它</summary>
static class Ui
{
    public static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>新建临时工作目录，拷入程序自带的 Languages/，设为当前目录</summary>
    public static string WorkDir()
    {
        string dir = TempDir();
        string languages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
        Directory.CreateDirectory(Path.Combine(dir, "Languages"));
        foreach (string file in Directory.GetFiles(languages))
            File.Copy(file, Path.Combine(dir, "Languages", Path.GetFileName(file)));
        // This changes the current directory for the whole process, so later relative paths
        // resolve here.
        Environment.CurrentDirectory = dir;
        return dir;
    }

    public static T Field<T>(object owner, string name)
    {
        // Passing a Type reads a static field; any other object reads an instance field on its
        // runtime type. GetField returns null for an unknown name, so the cast line then throws.
        var type = owner as Type ?? owner.GetType();
        var field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        return (T)field.GetValue(owner is Type ? null : owner);
    }

    /// <summary>下一个模态窗口（对话框或消息框）打开后，对它执行 act；返回它的全部文字</summary>
    public static Func<string> OnModal(Action<Form> act)
    {
        string texts = null;
        // Forms that are already open are ignored, so only a window opened after this call counts.
        var known = Application.OpenForms.Cast<Form>().ToList();
        // A WinForms timer ticks on the UI thread, so it also fires inside a modal window's
        // message loop.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible);
            if (modal == null) return;
            timer.Stop();
            // The texts are captured before act runs, because act may close the window.
            texts = AllTexts(modal);
            act(modal);
        };
        timer.Start();
        // The returned function gives null until a modal window has been seen.
        return () => texts;
    }

    public static void CloseModal(Form modal)
    {
        modal.Close();
    }

    /// <summary>控件的文字，以及消息框自己绘制的文字（Mono 把它放在消息框窗体的私有字段里）</summary>
    static string AllTexts(Control control)
    {
        var own = control.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(control) + "\n");
        return control.Text + "\n" + string.Concat(own) + string.Concat(control.Controls.Cast<Control>().Select(AllTexts));
    }

    /// <summary>处理消息，直到条件成立或超时</summary>
    public static bool PumpUntil(Func<bool> done, int milliseconds = 10000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        // One more check after the loop means a condition met at the deadline still counts.
        return done();
    }
}
