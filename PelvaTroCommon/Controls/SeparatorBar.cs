namespace PelvaTro.Common.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A horizontal separator line with a shadow and an optional caption.
    /// </summary>
    public class SeparatorBar : Control
    {
        /// <summary>
        /// Where the line runs in the bar's height
        /// </summary>
        public enum BarAlign
        {
            /// <summary>
            /// Through the middle
            /// </summary>
            Middle
        }

        /// <summary>
        /// Where the caption stands
        /// </summary>
        public enum TextAlign
        {
            /// <summary>
            /// At the left, the line after it
            /// </summary>
            Left
        }

        private Color _barColor = SystemColors.ControlDark;
        private Color _barShadowColor = SystemColors.ControlLightLight;
        private int _barIndent;
        private string _barText = "";
        private bool _textVisible = true;

        /// <summary>
        /// Creates the bar
        /// </summary>
        public SeparatorBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BarAlignment = BarAlign.Middle;
            TextAlignment = TextAlign.Left;
        }

        /// <summary>Gets or sets the colour of the line</summary>
        [Category("Appearance")]
        public Color BarColor
        {
            get { return _barColor; }
            set { _barColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the colour of the line's shadow</summary>
        [Category("Appearance")]
        public Color BarShadowColor
        {
            get { return _barShadowColor; }
            set { _barShadowColor = value; Invalidate(); }
        }

        /// <summary>Gets or sets the space between the caption and the line</summary>
        [Category("Appearance")]
        public int BarIndent
        {
            get { return _barIndent; }
            set { _barIndent = value; Invalidate(); }
        }

        /// <summary>Gets or sets where the line runs</summary>
        [Category("Appearance")]
        public BarAlign BarAlignment { get; set; }

        /// <summary>Gets or sets the caption</summary>
        [Category("Appearance")]
        public string BarText
        {
            get { return _barText; }
            set { _barText = value ?? ""; Invalidate(); }
        }

        /// <summary>Gets or sets whether the caption shows</summary>
        [Category("Appearance")]
        public bool TextVisible
        {
            get { return _textVisible; }
            set { _textVisible = value; Invalidate(); }
        }

        /// <summary>Gets or sets where the caption stands</summary>
        [Category("Appearance")]
        public TextAlign TextAlignment { get; set; }

        /// <summary>
        /// The height the caption's font needs
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(Width, Font.Height + 2);
        }

        /// <summary>
        /// Keeps the height the font needs while AutoSize is set
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (AutoSize)
                height = Font.Height + 2;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>
        /// Paints the caption and the line
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int left = 0;
            if (_textVisible && _barText.Length > 0)
            {
                Size text = TextRenderer.MeasureText(e.Graphics, _barText, Font);
                TextRenderer.DrawText(e.Graphics, _barText, Font, new Point(0, (Height - text.Height) / 2), ForeColor);
                left = text.Width + _barIndent;
            }
            int middle = Height / 2;
            using (var bar = new Pen(_barColor))
                e.Graphics.DrawLine(bar, left, middle, Width - 1, middle);
            using (var shadow = new Pen(_barShadowColor))
                e.Graphics.DrawLine(shadow, left, middle + 1, Width - 1, middle + 1);
        }
    }
}
