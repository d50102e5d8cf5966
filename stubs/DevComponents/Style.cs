// Stand-in for the DevComponents DotNetBar library: the enums, style objects and colour types
// that CalleLix's designers set. Written from CalleLix's callers only; most values are plain data.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled, Office2000, OfficeXP, Office2007, Office2013, VS2005 }
    public enum eStyle { VisualStudio2012Dark }
    public enum eCornerType { Square, Rounded }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, PanelText, ItemText, ItemHotText, ItemHotBorder, ItemPressedText, ItemPressedBorder }
    public enum eButtonColor { Orange, OrangeWithBackground, BlueOrb, BlueWithBackground }
    public enum eBorderType { None, SingleLine, Raised }
    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eBackgroundImagePosition { Stretch, Center, CenterLeft, Left, Tile }
    public enum eStyleBackgroundImage { Center }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyleBorderType { Solid }
    public enum eImagePosition { Left, Top }
    public enum eHotTrackingStyle { Image }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eShortcut { F2 }
    public enum eTooltipColor { Gray, Office2003, System }
    public enum eAmbientSettings { None }
    public enum eTabStripStyle { Flat, Office2010Backstage }
    public enum eTabStripAlignment { Top, Left }
    public enum eTabLayoutType { FixedWithNavigationBox }

    /// <summary>A colour of an <see cref="ItemStyle"/>; Alpha lowers the colour's opacity.</summary>
    public class ItemStyleColor
    {
        public Color Color { get; set; }
        public byte Alpha { get; set; } = 255;
        public eColorSchemePart ColorSchemePart { get; set; }

        internal Color Value => Color.IsEmpty ? Color.Empty : Color.FromArgb(Math.Min(Alpha, Color.A), Color);
    }

    /// <summary>Look of a PanelEx; the owner repaints when the background image changes.</summary>
    public class ItemStyle
    {
        private readonly Control _owner;
        private Image _backgroundImage;

        internal ItemStyle(Control owner)
        {
            _owner = owner;
        }

        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
        public StringAlignment Alignment { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; } = 1;
        public int GradientAngle { get; set; }

        public Image BackgroundImage
        {
            get { return _backgroundImage; }
            set
            {
                _backgroundImage = value;
                _owner?.Invalidate();
            }
        }
    }

    /// <summary>BackgroundStyle, Border and GroupPanel.Style: designer data only.</summary>
    public class ElementStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public string Class { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public Color TextColor { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    public class BackgroundColorBlend
    {
        /// <summary>
        /// This stub drops the colour and the position. DotNetBar's BackgroundColorBlend keeps them
        /// as its Color and Position.
        /// </summary>
        public BackgroundColorBlend(Color color, float position)
        {
        }
    }

    /// <summary>Tab colours; the tab strip paints with the background, item and text colours.</summary>
    public class TabColorScheme
    {
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabBorder { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        /// <summary>
        /// Nothing in these stubs reads the blend lists: the tab strip paints flat colours only.
        /// DotNetBar paints tabs with these gradient blends.
        /// </summary>
        public List<BackgroundColorBlend> TabItemBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public Color TabItemBorder { get; set; }
        public Color TabItemBorderDark { get; set; }
        public Color TabItemBorderLight { get; set; }
        public Color TabItemHotBackground { get; set; }
        public List<BackgroundColorBlend> TabItemHotBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public Color TabItemHotBorder { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public List<BackgroundColorBlend> TabItemSelectedBackgroundColorBlend { get; } = new List<BackgroundColorBlend>();
        public Color TabItemSelectedBorder { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemSeparator { get; set; }
        public Color TabItemSeparatorShade { get; set; }
        public Color TabItemText { get; set; }
        public Color TabPanelBackground { get; set; }
        public Color TabPanelBackground2 { get; set; }
        public Color TabPanelBorder { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        /// <summary>
        /// Both colours are dropped here. DotNetBar's MetroColorGeneratorParameters keeps them as
        /// the canvas and base colours its Metro colour table is built from.
        /// </summary>
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
        }
    }
}
