using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using CalleLix;

/// <summary>
/// Reaches the private fields and methods of a form or control, and the program's strings.
/// </summary>
static class TestUi
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static T Get<T>(object owner, string field) => (T)owner.GetType().GetField(field, Private).GetValue(owner);

    public static void Set(object owner, string field, object value) => owner.GetType().GetField(field, Private).SetValue(owner, value);

    public static object Call(object owner, string method, params object[] args) => owner.GetType().GetMethod(method, Private).Invoke(owner, args);

    /// <summary>
    /// Calls an event handler as its event would, with no sender.
    /// </summary>
    public static void CallHandler(object owner, string handler, EventArgs args = null) => Call(owner, handler, null, args ?? EventArgs.Empty);

    public static string Text(string key) => StringHandlerST.Instance.Get(key);
}

/// <summary>
/// While messages are pumped, answers each FormMessageBox shown and keeps its text.
/// </summary>
sealed class MessageBoxAnswerer : IDisposable
{
    private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 20 };

    public MessageBoxAnswerer()
    {
        _timer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.OfType<FormMessageBox>().Where(b => b.Visible && b.DialogResult == DialogResult.None).ToList())
            {
                string text = box.Controls.OfType<Label>().First().Text;
                Shown.Add(text);
                OnMessage?.Invoke(text);
                box.DialogResult = Answer;
            }
        };
        _timer.Start();
    }

    public DialogResult Answer { get; set; } = DialogResult.OK;

    public List<string> Shown { get; } = new List<string>();

    /// <summary>
    /// Runs with each text before its box is answered.
    /// </summary>
    public Action<string> OnMessage { get; set; }

    public void Dispose() => _timer.Dispose();
}

/// <summary>
/// One thread for all that touches forms: xunit runs test classes on varying threads, and Mono's
/// WinForms loses what is posted to a thread that takes up forms after another thread did.
/// </summary>
static class UiThread
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

    static UiThread()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (Action action in Work.GetConsumingEnumerable())
            {
                action();
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static T Run<T>(Func<T> body)
    {
        T result = default(T);
        ExceptionDispatchInfo error = null;
        using (var done = new ManualResetEventSlim())
        {
            Work.Add(() =>
            {
                try
                {
                    result = body();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            });
            done.Wait();
        }
        error?.Throw();
        return result;
    }

    public static void Run(Action body) => Run(() => { body(); return 0; });
}
