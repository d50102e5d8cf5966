// Stand-in for the DevComponents DotNetBar library: menu items, tooltips, style managers and the
// text markup (<b>, <br/>, <font color>, <a href>) that CalleLix writes. Written from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An entry of ButtonX.SubItems, shown in the button's drop-down menu.</summary>
    public abstract class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public event EventHandler Click;

        internal abstract ToolStripItem ToMenuItem();

        protected void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        public bool Checked { get; set; }
        public Icon Icon { get; set; }

        internal override ToolStripItem ToMenuItem()
        {
            return new ToolStripMenuItem(Text, Icon?.ToBitmap(), (s, e) => OnClick()) { Checked = Checked };
        }
    }

    public class LabelItem : BaseItem
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }

        internal override ToolStripItem ToMenuItem()
        {
            return new ToolStripLabel(Text) { BackColor = BackColor, ForeColor = ForeColor };
        }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string href)
        {
            HRef = href;
        }

        public string HRef { get; }
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo()
        {
        }

        /// <summary>
        /// This stub keeps only the header and body text and drops the footer text, both images,
        /// the colour, the two visibility flags and the custom size. DotNetBar's SuperTooltipInfo
        /// keeps all of these and its tooltip shows them.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage,
            eTooltipColor color, bool headerVisible = false, bool footerVisible = false, Size customSize = default(Size))
        {
            HeaderText = headerText;
            BodyText = bodyText;
        }

        public string HeaderText { get; set; }
        public string BodyText { get; set; }

        /// <summary>
        /// Here the markup tags are stripped, so the tooltip loses bold text, font colours and
        /// links. DotNetBar's SuperTooltip renders the markup instead.
        /// </summary>
        internal string Plain => Markup.ToPlain((HeaderText + "\n" + BodyText).Trim());
    }

    /// <summary>Shows the header and body text of a SuperTooltipInfo in a WinForms ToolTip.</summary>
    public class SuperTooltip : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private readonly Dictionary<IComponent, string> _texts = new Dictionary<IComponent, string>();

        public SuperTooltipInfo DefaultTooltipSettings { get; set; }
        public string LicenseKey { get; set; }
        public bool PositionBelowControl { get; set; }
        public int TooltipDuration { get; set; }

        public bool ShowTooltipImmediately
        {
            get { return _tip.InitialDelay == 0; }
            set { _tip.InitialDelay = value ? 0 : 500; }
        }

        public void SetSuperTooltip(IComponent component, SuperTooltipInfo info)
        {
            _texts[component] = info.Plain;
            if (component is Control control)
            {
                _tip.SetToolTip(control, info.Plain);
            }
        }

        public void ShowTooltip(IComponent component)
        {
            if (component is Control control && _texts.TryGetValue(component, out string text))
            {
                int y = PositionBelowControl ? control.Height : 0;
                _tip.Show(text, control, 0, y, TooltipDuration > 0 ? TooltipDuration * 1000 : 5000);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container.Add(this);
        }

        public Color ManagerColorTint { get; set; }
        /// <summary>
        /// In this stub, setting the style or the tint changes nothing on screen. DotNetBar's
        /// StyleManager restyles the application's controls when they change.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }

    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient(IContainer container)
        {
            container.Add(this);
        }

        public void SetEnableAmbientSettings(Control control, eAmbientSettings settings)
        {
        }
    }

    /// <summary>A piece of marked-up text: a word with its look, or "\n" for a line break.</summary>
    internal class MarkupRun
    {
        public string Text;
        public bool Bold;
        public Color Color;
        public string Href;
        public RectangleF Bounds;
        public int Line;
    }

    internal static class Markup
    {
        private static readonly Regex Tokens = new Regex(@"<(/?)(\w+)([^>]*)>|\r?\n|[^<\s]+[ \t]*|[ \t]+|<");

        public static List<MarkupRun> Parse(string text, Color fore)
        {
            var runs = new List<MarkupRun>();
            var colors = new Stack<Color>();
            colors.Push(fore);
            int bold = 0;
            string href = null;
            foreach (Match m in Tokens.Matches(text ?? ""))
            {
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool close = m.Groups[1].Length > 0;
                if (tag == "br" || m.Value.EndsWith("\n"))
                {
                    runs.Add(new MarkupRun { Text = "\n" });
                }
                else if (tag == "b")
                {
                    bold += close ? -1 : 1;
                }
                else if (tag == "font" && close && colors.Count > 1)
                {
                    colors.Pop();
                }
                else if (tag == "font" && !close)
                {
                    string color = Attribute(m, "color");
                    colors.Push(color == null ? colors.Peek() : ColorTranslator.FromHtml(color));
                }
                else if (tag == "a")
                {
                    href = close ? null : Attribute(m, "href") ?? "";
                }
                else if (tag.Length == 0)
                {
                    runs.Add(new MarkupRun { Text = m.Value, Bold = bold > 0, Color = colors.Peek(), Href = href });
                }
            }
            return runs;
        }

        public static string ToPlain(string text)
        {
            return string.Concat(Parse(text, Color.Empty).Select(r => r.Text));
        }

        private static string Attribute(Match tag, string name)
        {
            Match m = Regex.Match(tag.Groups[3].Value, name + @"\s*=\s*[""']?([^""'\s>]*)", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }
    }
}
