/*
 * Draws text as a scrolling LED matrix: each character is rasterised once with _Font into an alpha
 * grid, rendered into a bitmap of LED shapes and painted at a moving offset over a tiled
 * background of unlit LEDs. The Text and Font setters fill the Alfa table through TextAnalyze,
 * CreaAlpha, MapChar and TextBuild, and GetTextSize then measures the packed text. Shape, colour
 * and aspect setters call DisplayBuild, which redraws the background and rebuilds the glyphs.
 * Three UI-thread timers step the text (tmrRun), pause it (tmrDelay) and blink the first LED
 * (tmrFlash). Painting reads wTot, tTop, tBottom, LedColumn and LedRow, so these must be current
 * before it runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Timers;
using System.Security.Permissions;

namespace TheBrain.Controls
{
    
    public class Display : Control
    {
        /// <summary>
        /// The highest character code that is mapped and drawn, 256. Characters above it are
        /// skipped in GetTextSize, TextBuild and TextDraw.
        /// </summary>
        private const int MaxCharCode = 0x100;
        /// <summary>
        /// The starting length of Alfa, 257, so indices 0..256 exist for every character that
        /// passes the MaxCharCode limit.
        /// </summary>
        private const int CharTableLength = 0x101;
        /// <summary>
        /// Win32 window message identifiers compared with Message.Msg in WndProc.
        /// </summary>
        private const int WM_KILLFOCUS = 0x0008;
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_SIZE = 0x0005;
        private const int WM_INPUTLANGCHANGE = 0x0051;

        /// <summary>
        /// Catches WM_INPUTLANGCHANGE to refresh LangRightToLeft from the culture of the newly
        /// active keyboard layout, then passes every message, that one included, to the base window
        /// procedure. The attribute demands full trust from callers under code access security.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_INPUTLANGCHANGE:
                    // The culture's TextInfo reports whether its script runs right to left, for
                    // example true for an Arabic or Hebrew layout.
                    LangRightToLeft = System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.TextInfo.IsRightToLeft;
                    break;
            }
            // No case returns early, so default processing still runs for every message.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Paints in two layers: base.OnPaint raises the Paint event for host handlers, then
        /// TextDraw draws the lit LEDs on top of the tiled unlit background. m_IsPainting makes a
        /// nested OnPaint during that work return at once. Any exception thrown while drawing is
        /// swallowed, so a failed frame does not propagate out of the paint message, and finally
        /// always clears the flag so the next paint runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // turn the flag on before we go into our custom painting
            if (m_IsPainting)
            {
                // if recursive setting again... great, return
                return;
            }
            
            try
            {
                // The flag is set before base.OnPaint, so even a Paint handler that forces a
                // repaint hits the guard above.
                m_IsPainting = true;
                base.OnPaint(e);
                TextDraw(e);
            }
            catch (Exception)
            {
            }
            finally
            {
                // turn our flag off!
                m_IsPainting = false;
            }
        }
        /// <summary>
        /// Keeps the control an exact multiple of the LED size so the tiled background ends on
        /// whole LEDs, then recounts the LEDs.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Size s = new Size();
            if (Orientation == Oriented.Horizontal)
            {
                // Trims the leftover pixels so the size is a whole number of LEDs; with 5×5 LEDs,
                // a 352×47 control becomes 350×45.
                s = new Size(Width - Width % _LedSize.Width, Height - Height % _LedSize.Height);
            }
            else
            {
                // Vertical layouts rotate the grid, so the LED height divides the width and the
                // LED width divides the height; with 4×6 LEDs, a 100×50 control becomes 96×48.
                s = new Size(Width - (Width % _LedSize.Height), Height - (Height % _LedSize.Width));
            }
            // Assigning Size raises OnResize again; the second pass finds the size already a
            // multiple of the LED size, so s equals Size and the recursion stops here.
            if (s != Size)
            {
                Size = s;
            }
            // The counts are recalculated on every resize, including when no trimming was needed,
            // so LedColumn and LedRow follow the current size.
            LedsCalc();
        }
        /// <summary>
        /// Selecting on click gives the control keyboard focus, which the OnKeyDown shortcuts and
        /// the focus blink depend on.
        /// </summary>
        private void Display_Click(object sender, EventArgs e)
        {
            this.Select();
        }
        /// <summary>
        /// Starts the blink of the first LED; FlashFocus stops the timer by itself once focus is
        /// gone.
        /// </summary>
        private void Display_Focus(object sender, EventArgs e)
        {
            tmrFlash.Start();
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }
        /// <summary>
        /// Keyboard shortcuts, each routed through a property so that its clamping, rebuild and
        /// events apply. Enter toggles scrolling, Ctrl or Shift with PageUp/PageDown change the
        /// speed or the step, and Delete clears the text. Ctrl+F, Ctrl+O and Ctrl+R cycle shape,
        /// orientation and run mode, Ctrl+arrows nudge the axes and Ctrl+M toggles mirroring. A key
        /// without its matching modifier does nothing.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    // The Runner setter starts or stops tmrRun; switching off also cancels a
                    // pending tmrDelay.
                    Runner = !_Runner;
                    break;
                case Keys.PageUp:
                    if (e.Control)
                    {
                        // The LedSpeed setter clamps to 100, so repeated presses stop there.
                        LedSpeed = LedSpeed + 5f;
                    }
                    else if (e.Shift)
                    {
                        LedStep = LedStep + 1;
                    }
                    break;
                case Keys.PageDown:
                    if (e.Control)
                    {
                        // From 1 upward the speed drops by 5, and the setter raises any negative
                        // result to 1, so 12 → 7 → 2 → 1 → 1. Fractions are reached only from a
                        // non-integer start such as 5.5 → 0.5, or by setting LedSpeed directly.
                        if ((LedSpeed >= 1f))
                        {
                            LedSpeed = LedSpeed - 5f;
                        }
                        else if ((LedSpeed == 0))
                        {
                            // A speed of exactly 0 jumps to 0.5 rather than going negative.
                            LedSpeed = 0.5f;
                        }
                        else
                        {
                            // Below 1 the speed shrinks by 5% per press, for example 0.5 → 0.475,
                            // and never reaches 0 this way.
                            LedSpeed = LedSpeed * 0.95f;
                        }
                    }
                    else if (e.Shift)
                    {
                        // The LedStep setter raises anything below 1 back to 1.
                        LedStep = LedStep - 1;
                    }
                    break;
                case Keys.Delete:
                    // With an empty string, TextAnalyze does nothing and GetTextSize returns
                    // before resetting anything, so wTot and the vertical extents keep their
                    // values from the previous text.
                    this.Text = "";
                    break;
                case Keys.F:
                    if (e.Control)
                    {
                        // Cycles all six shapes (Oval, Rectangle, Arc, Diamond, Hexagon, Triangle,
                        // then Oval again); each assignment rebuilds the background and the
                        // glyphs.
                        switch (_LedShape)
                        {
                            case LedForm.Oval:
                                LedShape = LedForm.Rectangle;
                                break;
                            case LedForm.Rectangle:
                                LedShape = LedForm.Arc;
                                break;
                            case LedForm.Arc:
                                LedShape = LedForm.Diamond;
                                break;
                            case LedForm.Diamond:
                                LedShape = LedForm.Hexagon;
                                break;
                            case LedForm.Hexagon:
                                LedShape = LedForm.Triangle;
                                break;
                            case LedForm.Triangle:
                                LedShape = LedForm.Oval;
                                break;
                        }
                    }
                    break;
                case Keys.Left:
                    if (e.Control)
                    {
                        // The AxisVertical setter wraps a value beyond plus or minus the LED count
                        // to the opposite side and raises AxisRepeat_V when it does.
                        AxisVertical = AxisVertical - 1;
                    }
                    break;
                case Keys.Right:
                    if (e.Control)
                    {
                        AxisVertical = AxisVertical + 1;
                    }
                    break;
                case Keys.Up:
                    if (e.Control)
                    {
                        // Ctrl+Up and Ctrl+Down step AxisHorizontal by one; its setter wraps the
                        // value and raises AxisRepeat_H past the limit.
                        AxisHorizontal = AxisHorizontal - 1;
                    }
                    break;
                case Keys.Down:
                    if (e.Control)
                    {
                        AxisHorizontal = AxisHorizontal + 1;
                    }
                    break;
                case Keys.O:
                    if (e.Control)
                    {
                        // Cycles Horizontal → VerticalDown → VerticalUp → Horizontal; the setter
                        // swaps width and height when moving between the horizontal and vertical
                        // families.
                        switch (_orientation)
                        {
                            case Oriented.Horizontal:
                                Orientation = Oriented.VerticalDown;
                                break;
                            case Oriented.VerticalDown:
                                Orientation = Oriented.VerticalUp;
                                break;
                            case Oriented.VerticalUp:
                                Orientation = Oriented.Horizontal;
                                break;
                        }
                    }
                    break;
                case Keys.M:
                    if (e.Control)
                    {
                        LedMirror = !_LedMirror;
                    }
                    break;
                case Keys.R:
                    if (e.Control)
                    {
                        // Both axes are reset through their fields, which skips the setters' wrap
                        // and events. Centro(true) then re-centres only the cross axis of the
                        // current orientation, and LedPosition returns to the start. The run mode
                        // advances LeftToRight → RightToLeft → Bounce → TopDown → DownTop →
                        // LeftToRight, and the LedRun_FromTo setter raises ChangePos.
                        _AxisHorizontal = 0;
                        _AxisVertical = 0;
                        Centro(true);
                        LedPosition = 0;
                        switch (_LedRun)
                        {
                            case LR.LeftToRight:
                                LedRun_FromTo = LR.RightToLeft;
                                break;
                            case LR.RightToLeft:
                                LedRun_FromTo = LR.Bounce;
                                break;
                            case LR.Bounce:
                                LedRun_FromTo = LR.TopDown;
                                break;
                            case LR.TopDown:
                                LedRun_FromTo = LR.DownTop;
                                break;
                            case LR.DownTop:
                                LedRun_FromTo = LR.LeftToRight;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// All position-related events carry a DisplayChange snapshot; ErrorChar instead passes the
        /// character that TextBuild failed on.
        /// </summary>
        public delegate void EndGlideEventHandler(object sender, Display.DisplayChange e);
        public delegate void ChangePosEventHandler(object sender, Display.DisplayChange e);
        public delegate void AxisRepeat_VEventHandler(object sender, Display.DisplayChange e);
        public delegate void AxisRepeat_HEventHandler(object sender, Display.DisplayChange e);
        public delegate void ErrorCharEventHandler(object sender, char e);

        /// <summary>
        /// EndGlide fires when a scrolling pass ends or a bounce turns. ChangePos fires after every
        /// tick and when the run mode changes. AxisRepeat_V and AxisRepeat_H fire when an axis
        /// setter wraps, and ErrorChar fires when building a glyph bitmap throws.
        /// </summary>
        public event EndGlideEventHandler EndGlide;
        public event ChangePosEventHandler ChangePos;
        public event AxisRepeat_VEventHandler AxisRepeat_V;
        public event AxisRepeat_HEventHandler AxisRepeat_H;
        public event ErrorCharEventHandler ErrorChar;
        /// <summary>
        /// State snapshot handed to event handlers. Position is (-LedPosition, the axis across the
        /// text for the current orientation), Lenght carries wTot in LEDs, and Columns and Rows
        /// come from LedsCalc. Alpha is the live glyph table for every event except the ChangePos
        /// raised by TextTrail, which gets a shallow copy of the array. In that copy the struct
        /// entries are copied, but their pnt grids and imgA bitmaps are still shared with the
        /// control.
        /// </summary>
        public class DisplayChange : System.EventArgs
        {
            private int _Rows;
            private int _Columns;
            private Point _Position;
            private System.String _Text;
            private int _Lenght;
            private Display.AlphaMatrix[] _Alpha;

            public Point Position
            {
                get
                {
                    return _Position;
                }
                set
                {
                    _Position = value;
                }
            }
            public string Text
            {
                get
                {
                    return _Text;
                }
                set
                {
                    _Text = value;
                }
            }
            public int Lenght
            {
                get
                {
                    return _Lenght;
                }
                set
                {
                    _Lenght = value;
                }
            }
            public Display.AlphaMatrix[] Alpha
            {
                get
                {
                    return _Alpha;
                }
                set
                {
                    _Alpha = value;
                }
            }
            public int Columns
            {
                get
                {
                    return _Columns;
                }
                set
                {
                    _Columns = value;
                }
            }
            public int Rows
            {
                get
                {
                    return _Rows;
                }
                set
                {
                    _Rows = value;
                }
            }
        }

        /// <summary>
        /// Cached rendering of one character, indexed by its code in Alfa. A default entry, with
        /// null pnt and imgA, means the character has not been built.
        /// </summary>
        public struct AlphaMatrix
        {
            /// <summary>
            /// Size in pixels of the measured string; one pixel becomes one LED, so this is also
            /// the glyph cell in LEDs.
            /// </summary>
            public Size sz;
            /// <summary>
            /// Tight bounds of the inked cells in pnt, or the whole cell for a space; Right and
            /// Bottom are one past the last inked cell.
            /// </summary>
            public Rectangle rect;
            /// <summary>
            /// Alpha coverage indexed [x, y]: 0 where nothing was drawn and 1–255 elsewhere.
            /// </summary>
            public Int32[,] pnt;
            public char txt;
            /// <summary>
            /// Per-character colour, random for Multicolor and gray otherwise; only the Multicolor
            /// branch of TextBuild reads it.
            /// </summary>
            public Color clr;
            /// <summary>
            /// The finished glyph bitmap, sz scaled by LedSize; TextBuild disposes the previous one
            /// before replacing it.
            /// </summary>
            public Bitmap imgA;
        }
        /// <summary>
        /// Fill style for LEDs. In TextBuild, Flat fills with ForeColor, Antialias and Multicolor
        /// use the cell's coverage as alpha, Fade uses a diagonal linear gradient, TreD uses a path
        /// gradient, and TreD_Antialias uses a path gradient whose centre alpha is the coverage.
        /// DisplayBuild uses the path gradient for both TreD values, the linear gradient for Fade
        /// and a solid fill otherwise.
        /// </summary>
        public enum Effect : int
        {
            Flat = 0, 
            Antialias = 1,
            Multicolor = 2,
            Fade = 3,
            TreD = 4,
            TreD_Antialias = 5
        }
        /// <summary>
        /// LeftToRight and RightToLeft move LedPosition, TopDown and DownTop move the cross axis,
        /// and Bounce moves LedPosition back and forth; TextTrail steps all of them.
        /// </summary>
        public enum LR : int
        {
            LeftToRight = 0,
            RightToLeft = 1,
            Bounce = 2,
            TopDown = 3,
            DownTop = 4
        }
        /// <summary>
        /// Outline of a single LED as built by GetShapeLed.
        /// </summary>
        public enum LedForm : int
        {
            Rectangle = 0,
            Oval = 1,
            Arc = 2,
            Diamond = 3,
            Hexagon = 4,
            Triangle = 5
        }
        /// <summary>
        /// Vertical modes rotate the background tile and each glyph by 90°; VerticalUp also turns
        /// the whole painting by 180° in TextDraw.
        /// </summary>
        public enum Oriented : int
        {
            Horizontal = 0,
            VerticalUp = 1,
            VerticalDown = 2
        }

        /// <summary>
        /// Windows shell API that converts hue, luminance and saturation, each on a 0–240 scale, to
        /// a COLORREF integer; MapChar calls it for Multicolor.
        /// </summary>
        [DllImport("shlwapi.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern int ColorHLSToRGB(short wHue, short wLuminance, short wSaturation);
        /// <summary>
        /// Repeating tick that calls TextTrail; LedSpeed sets its interval.
        /// </summary>
        private System.Timers.Timer tmrRun = new System.Timers.Timer();
        /// <summary>
        /// One-shot pause (AutoReset is false) whose Elapsed handler restarts tmrRun.
        /// </summary>
        private System.Timers.Timer tmrDelay = new System.Timers.Timer();
        /// <summary>
        /// Repeating blink timer that runs while the control has focus.
        /// </summary>
        private System.Timers.Timer tmrFlash = new System.Timers.Timer();
        /// <summary>
        /// Toggled by FlashFocus; while it is true, TextDraw fills the first LED with the inverted
        /// ForeColor.
        /// </summary>
        private bool FlashLed = false;
        /// <summary>
        /// Packed width of the text in LEDs, from GetTextSize; TextTrail uses it as the scrolling
        /// and bounce limit.
        /// </summary>
        private int wTot;
        /// <summary>
        /// Height in LEDs of the tallest glyph rectangle in the text.
        /// </summary>
        private int hMax;
        /// <summary>
        /// Top and bottom rows of the inked text, each shifted by one to match the one-LED downward
        /// offset in TextBuild. tBottom - tTop is the text height in LEDs, used by AutoHeight,
        /// Centro, the vertical wrap in TextTrail and the AutoZero offset in TextDraw.
        /// </summary>
        private int tTop;
        private int tBottom;
        /// <summary>
        /// Bounce direction: true while LedPosition is decreasing.
        /// </summary>
        private System.Boolean PositionDecreasing = true;
        /// <summary>
        /// Scroll offset in LEDs along the text. TextDraw subtracts it, so raising it moves the
        /// text toward the start of the line and lowering it moves the text toward the end.
        /// </summary>
        private int LedPosition;
        /// <summary>
        /// LEDs along the text direction and across it, recalculated by LedsCalc.
        /// </summary>
        private int LedColumn;
        private int LedRow;
        private bool _LangRightToLeft;
        private bool _AutoHeight;
        private Oriented _orientation;
        /// <summary>
        /// Axis offsets in LEDs. In Horizontal, _AxisVertical shifts the text along the columns and
        /// _AxisHorizontal along the rows; in the vertical modes, TextDraw uses _AxisHorizontal
        /// along the text and _AxisVertical across it.
        /// </summary>
        private int _AxisVertical;
        private int _AxisHorizontal;
        private bool _Runner;
        /// <summary>
        /// When true, switching Runner on also starts tmrDelay.
        /// </summary>
        private bool static_Runner_delay;
        private bool _LedMirror;
        /// <summary>
        /// Milliseconds of pause after a pass leaves the display; 0 or less means no pause.
        /// </summary>
        private int _TextDelay;
        /// <summary>
        /// Milliseconds of pause when the text reaches its home position or the centre; 0 or less
        /// means no pause.
        /// </summary>
        private int _TextStay;
        private Effect _LedAspect;
        /// <summary>
        /// Re-entrancy guard for OnPaint.
        /// </summary>
        private bool m_IsPainting;
        /// <summary>
        /// Glyph table indexed by character code; it starts with CharTableLength entries and grows
        /// in CreaAlpha.
        /// </summary>
        private AlphaMatrix[] Alfa;
        /// <summary>
        /// Source of hue and luminance for Multicolor glyphs.
        /// </summary>
        private Random rand = new Random();

        /// <summary>
        /// Filter used by TextAnalyze. Characters in the listed Unicode categories (control,
        /// format, combining marks, modifier letters, other numbers, paragraph separator, private
        /// use, unassigned) are rejected and never get a glyph. A line feed is in the Control
        /// category and returns false, while 'A' and a space return true.
        /// </summary>
        public bool CharFilter(char c)
        {
            switch (char.GetUnicodeCategory(c))
            {
                case UnicodeCategory.ModifierLetter:
                case UnicodeCategory.NonSpacingMark:
                case UnicodeCategory.OtherNumber:
                case UnicodeCategory.ParagraphSeparator:
                case UnicodeCategory.Control:
                case UnicodeCategory.Format:
                case UnicodeCategory.PrivateUse:
                case UnicodeCategory.OtherNotAssigned:
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// Counts whole LEDs. In vertical modes the text runs along the height, so columns come
        /// from Height / LED width and rows from Width / LED height. For example, 350×45 with 5×5
        /// LEDs gives 70 columns and 9 rows.
        /// </summary>
        private void LedsCalc()
        {
            // Calcolo numero totale di led visibili in larghezza e in altezza
            LedColumn = Orientation == Oriented.Horizontal ? Width / _LedSize.Width : Height / _LedSize.Width;
            LedRow = Orientation == Oriented.Horizontal ? Height / _LedSize.Height : Width / _LedSize.Height;
        }
        //Caratterizza il carattere
        private void MapChar(Char ch)
        {
            // Rasterises one character with _Font into a bitmap the size of its measured string,
            // records each pixel's alpha in pnt, picks its colour and computes its ink bounds. It
            // then builds the LED bitmap with TextBuild. Alfa[ch] must already exist, which
            // CreaAlpha guarantees. AlphaMatrix is a struct, so Mat is a copy; it has to be
            // written back to Alfa before TextBuild runs, because TextBuild reads the table entry.
            using (Graphics g = CreateGraphics())
            using (SolidBrush b = new SolidBrush(Color.Black))
            {
                SizeF s = default(SizeF);
                Color c = default(Color);
                int cl = 0;
                AlphaMatrix Mat = Alfa[ch];
                //Calcola le dimensioni del carattere
                s = g.MeasureString(ch.ToString(), _Font);
                // Rounding up keeps the bitmap large enough for the whole measured string;
                // MeasureString includes some padding, so the glyph does not fill the bitmap.
                Mat.sz = Size.Ceiling(s);
                using (Bitmap im = new Bitmap(Mat.sz.Width, Mat.sz.Height))
                using (Graphics ig = Graphics.FromImage(im))
                {
                    //Disegna il carattere in un pixmap
                    ig.SmoothingMode = SmoothingMode.HighQuality;
                    ig.TextRenderingHint = TextRenderingHint.AntiAlias;
                    // Only alpha is sampled later, so the brush colour does not matter;
                    // anti-aliasing turns edge pixels into partial coverage.
                    ig.DrawString(ch.ToString(), _Font, b, 0, 0);
                    // Sized [width, height] and zero-filled, so cells that are never written stay
                    // 0.
                    Mat.pnt = new Int32[im.Width, im.Height];
                    Mat.txt = ch;
                    if (_LedAspect == Effect.Multicolor)
                    {
                        try
                        {
                            // Hue 0–239, luminance 100–139 and full saturation 240.
                            cl = ColorHLSToRGB(Convert.ToInt16(rand.Next(0, 240)), Convert.ToInt16(rand.Next(100, 140)), 240);
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        Mat.clr = Color.FromArgb(cl);
                    }
                    else
                    {
                        Mat.clr = Color.Gray;
                    }
                    // The loops skip pixel row and column 0 and store pixel (column, row) at
                    // [column - 1, row - 1], shifting the glyph one cell up and left; pixel (3, 5)
                    // lands in pnt[2, 4]. The last column and row of pnt are never written and
                    // stay 0, which keeps TextBuild's inclusive loops over rect inside the array.
                    // Here x walks rows and y walks columns.
                    for (int x = 1; x <= Mat.sz.Height - 1; x++)
                    {
                        for (int y = 1; y <= Mat.sz.Width - 1; y++)
                        {
                            // Campiona il pixmap del carattere
                            c = im.GetPixel(y, x);
                            if ((c.A != 0))
                            {
                                Mat.pnt[y - 1, x - 1] = c.A;
                            }
                        }
                    }
                    // A space has no ink, and GetCharSize on an empty grid would return a 1×1
                    // rectangle at the origin. The full measured cell is used instead to give the
                    // space its width. Any other character without ink still gets 1×1.
                    if (ch == ' ')
                    {
                        Mat.rect = new Rectangle(0, 0, Mat.sz.Width, Mat.sz.Height);
                    }
                    else
                    {
                        Mat.rect = GetCharSize(Mat);
                    }
                    // Writes back the copied struct; TextBuild below reads this entry.
                    Alfa[ch] = Mat;
                    // Only this character's bitmap is rebuilt.
                    TextBuild(ch.ToString());
                }
            }
        }
        //Genera o ingrandisce l'array nel quale viene mappata la font
        private void CreaAlpha(char c)
        {
            // Grows the table so that index c exists; for example, '€' (8364) resizes it to 8365
            // entries, and Array.Resize keeps the existing entries. The character is remapped on
            // every call even if it is already present. Codes above MaxCharCode get a grid, but
            // TextBuild skips them, so they never get a bitmap.
            if (Alfa.Length - 1 < c)
            {
                Array.Resize(ref Alfa, c + 1);
            }
            MapChar(c);
        }
        //Ritorna le dimensioni del carattere nella matrice di binarizzazione
        private Rectangle GetCharSize(AlphaMatrix alf)
        {
            // Finds the inked bounds with four scans: the first and last columns containing a
            // nonzero cell, and the first and last such rows. The result includes both ends, so
            // ink in columns 2–6 and rows 3–10 gives (2, 3, 5, 8). With no ink, every bound stays
            // 0 and the result is 1×1 at the origin.
            int left = 0;
            int top = 0;
            int right = 0;
            int bottom = 0;
            bool found = false;
            /* Ricerca colonnare */
            for (int lr = 0; lr <= alf.sz.Width - 1 && !found; lr++)
            {
                for (int tb = 0; tb <= alf.sz.Height - 1; tb++)
                {
                    if (alf.pnt[lr, tb] != 0)
                    {
                        left = lr;
                        found = true;
                        break;
                    }
                }
            }
            found = false;
            /* Ricerca colonnare */
            for (int lr = alf.sz.Width - 1; lr >= 0 && !found; lr += -1)
            {
                for (int tb = 0; tb <= alf.sz.Height - 1; tb++)
                {
                    if (alf.pnt[lr, tb] != 0)
                    {
                        right = lr;
                        found = true;
                        break;
                    }
                }
            }
            found = false;
            /* Ricerca lineare */
            for (int tb = 0; tb <= alf.sz.Height - 1 && !found; tb++)
            {
                for (int lr = 0; lr <= alf.sz.Width - 1; lr++)
                {
                    if (alf.pnt[lr, tb] != 0)
                    {
                        top = tb;
                        found = true;
                        break;
                    }
                }
            }
            found = false;
            /* Ricerca lineare */
            for (int tb = alf.sz.Height - 1; tb >= 0 && !found; tb += -1)
            {
                for (int Lr = 0; Lr <= alf.sz.Width - 1; Lr++)
                {
                    if (alf.pnt[Lr, tb] != 0)
                    {
                        bottom = tb;
                        found = true;
                        break;
                    }
                }
            }
            return new Rectangle(left, top, right - left + 1, bottom - top + 1);
        }
        //Ritorna il rettangolo imballato dei caratteri visualizzati
        private void GetTextSize()
        {
            // Measures the packed text in LEDs. wTot sums each glyph's ink width plus CharSpace,
            // except for a space, whose CharSpace is taken back so it counts only its full cell
            // width; the trailing CharSpace is removed at the end. tTop and tBottom collect the
            // highest top and lowest bottom of non-space glyphs. For example, "AB" with ink widths
            // 5 and 6 and CharSpace 2 gives 7 + 8 - 2 = 13. Empty text returns before anything is
            // reset.
            if (string.IsNullOrEmpty(_Text))
            {
                return;
            }
            wTot = 0;
            hMax = 0;
            // 100 is a starting minimum larger than any expected glyph top; the first non-space
            // character replaces it.
            tTop = 100;
            tBottom = 0;
            try
            {
                foreach (char l in _Text)
                {
                    if (l <= MaxCharCode)
                    {
                        // Characters above MaxCharCode are skipped, so they take no width; this
                        // sum matches the advance pp in TextDraw.
                        wTot += Alfa[l].rect.Width + _CharSpace;
                        hMax = hMax < Alfa[l].rect.Height ? Alfa[l].rect.Height : hMax;
                        if (!l.Equals(' '))
                        {
                            tTop = Alfa[l].rect.Top < tTop ? Alfa[l].rect.Top : tTop;
                            tBottom = Alfa[l].rect.Bottom > tBottom ? Alfa[l].rect.Bottom : tBottom;
                        }
                        if (l == ' ')
                        {
                            wTot -= _CharSpace;
                        }
                    }
                }
                // Removes the spacing after the last character.
                wTot -= _CharSpace;
                // The +1 on both matches the one-row downward offset that TextBuild gives every
                // glyph. A glyph with rect rows 2–10 (Top 2, Bottom 11) gives tTop 3 and tBottom
                // 12, a height of 9.
                tTop += 1;
                tBottom += 1;
            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
            {
            }
            // AutoHeight resizes the side across the text to the text height, going through
            // OnResize and LedsCalc; 9 rows of 5-pixel LEDs give 45.
            if (AutoHeight)
            {
                if (Orientation == Oriented.Horizontal)
                    Height = (tBottom - tTop) * _LedSize.Height;
                else
                    Width = (tBottom - tTop) * _LedSize.Height;
            }
        }
        //Genera le matrici bitmap dai file della font
        private void TextBuild(string txt, bool Force = false)
        {
            // Renders each character of txt at or below MaxCharCode into a bitmap of LED shapes.
            // Each cell inside rect with nonzero coverage gets one shape, filled according to
            // _LedAspect and placed one LED lower than its grid row, and the result is cloned into
            // Alfa[c].imgA. With Force, the grid is first rebuilt through CreaAlpha, which calls
            // back into TextBuild for that one character. Any exception stops the loop, leaves the
            // remaining characters unbuilt and raises ErrorChar with the character in progress.
            if (string.IsNullOrEmpty(txt))
            {
                return;
            }
            AlphaMatrix Amp = default(AlphaMatrix);
            RectangleF r = default(RectangleF);
            char c = '\0';
            // ORing each channel with 50 sets those bits to lighten the highlight; pure red (255,
            // 0, 0) becomes (255, 50, 50), and a channel of 200 becomes 250.
            Byte d = Convert.ToByte(_ForeColor.R | 50);
            Byte G = Convert.ToByte(_ForeColor.G | 50);
            Byte B = Convert.ToByte(_ForeColor.B | 50);
            // Edge colours for the TreD gradient: ForeColor, and ForeColor at alpha _LedContrast |
            // 50.
            Color[] c1 = new Color[] { _ForeColor, Color.FromArgb(_LedContrast | 50, _ForeColor) };
            using (GraphicsPath shape = GetShapeLed())
            {
                using (PathGradientBrush br = new PathGradientBrush(shape))
                {
                    br.SurroundColors = c1;
                    br.CenterColor = Color.FromArgb(d, G, B);
                    // Integer division places the highlight up and to the left of centre, at (1,
                    // 1) for a 5×5 LED.
                    br.CenterPoint = new PointF(_LedSize.Width / 3, _LedSize.Height / 3);
                    try
                    {
                        foreach (char ch_loopVariable in txt)
                        {
                            c = ch_loopVariable;
                            if (c <= MaxCharCode)
                            {
                                if ((Force == true))
                                {
                                    CreaAlpha(c);
                                }
                                Amp = Alfa[c];
                                // The bitmap spans the whole measured cell; a space is left
                                // transparent, so it only contributes width.
                                using (Bitmap im = new Bitmap(Amp.sz.Width * _LedSize.Width, Amp.sz.Height * _LedSize.Height))
                                using (Graphics ig = Graphics.FromImage(im))
                                {
                                    if (c != ' ')
                                    {
                                        ig.SmoothingMode = SmoothingMode.AntiAlias;
                                        Amp = Alfa[c];
                                        // The loops include rect.Right and rect.Bottom, one past
                                        // the last inked cell. They stay inside pnt because
                                        // MapChar never writes its last row and column, and those
                                        // extra cells are 0 and skipped.
                                        for (int Y = Amp.rect.Top; Y <= Amp.rect.Bottom; Y++)
                                        {
                                            for (int x = Amp.rect.Left; x <= Amp.rect.Right; x++)
                                            {
                                                if (Amp.pnt[x, Y] > 0)
                                                {
                                                    // Y + 1 shifts every glyph one LED down, which
                                                    // GetTextSize accounts for with its +1 on tTop and
                                                    // tBottom.
                                                    r.X = x * _LedSize.Width;
                                                    r.Y = (Y + 1) * _LedSize.Height;
                                                    r.Width = _LedSize.Width;
                                                    r.Height = _LedSize.Height;
                                                    // Each LED gets its own clone of the template shape,
                                                    // moved to its cell by a pure translation matrix.
                                                    using (GraphicsPath pth = (GraphicsPath)shape.Clone())
                                                    {
                                                        using (Matrix m = new Matrix(1, 0, 0, 1, r.Left, r.Top))
                                                            pth.Transform(m);
                                                        switch (_LedAspect)
                                                        {
                                                            case Effect.Flat:
                                                                using (SolidBrush sb = new SolidBrush(_ForeColor))
                                                                    ig.FillPath(sb, pth);
                                                                break;
                                                            case Effect.Antialias:
                                                                using (SolidBrush sb = new SolidBrush(Color.FromArgb(Amp.pnt[x, Y], _ForeColor)))
                                                                    ig.FillPath(sb, pth);
                                                                break;
                                                            case Effect.Multicolor:
                                                                using (SolidBrush sb = new SolidBrush(Color.FromArgb(Amp.pnt[x, Y], Amp.clr)))
                                                                    ig.FillPath(sb, pth);
                                                                break;
                                                            case Effect.Fade:
                                                                // Partial coverage fades at 45° from ForeColor, with
                                                                // alpha coverage | _LedContrast, to the background.
                                                                // Full coverage runs from ForeColor to a colour that
                                                                // Utility.Fondi mixes from background and
                                                                // foreground.
                                                                if (Amp.pnt[x, Y] < 255)
                                                                {
                                                                    using (LinearGradientBrush sb = new LinearGradientBrush(r, Color.FromArgb((Amp.pnt[x, Y] | _LedContrast), _ForeColor), _BackColor, 45f))
                                                                        ig.FillPath(sb, pth);
                                                                }
                                                                else
                                                                {
                                                                    var fd = Utility.Fondi(_BackColor, _ForeColor, 128);
                                                                    using (LinearGradientBrush sb = new LinearGradientBrush(r, _ForeColor, Color.FromArgb(_LedContrast, fd), 45f))
                                                                        ig.FillPath(sb, pth);
                                                                }
                                                                break;
                                                            case Effect.TreD:
                                                                // The brush gradient is moved onto this LED for the
                                                                // first fill, then ResetTransform returns it to the
                                                                // origin for a second fill of the same path.
                                                                // Resetting also matters because TranslateTransform
                                                                // accumulates; without it, each LED would shift the
                                                                // next one's gradient further.
                                                                br.TranslateTransform(r.Left, r.Top);
                                                                ig.FillPath(br, pth);
                                                                br.ResetTransform();
                                                                ig.FillPath(br, pth);
                                                                break;
                                                            case Effect.TreD_Antialias:
                                                                // The centre alpha is replaced with this cell's
                                                                // coverage on the shared brush, so it carries over
                                                                // to the following cells and characters until
                                                                // overwritten.
                                                                br.CenterColor = Color.FromArgb(Amp.pnt[x, Y], br.CenterColor);
                                                                br.TranslateTransform(r.Left, r.Top);
                                                                ig.FillPath(br, pth);
                                                                br.ResetTransform();
                                                                ig.FillPath(br, pth);
                                                                break;
                                                        }
                                                        // A one-pixel outline in the background colour
                                                        // around each LED separates neighbouring LEDs.
                                                        if (_LedSeparate)
                                                        {
                                                            using (Pen p = new Pen(_BackColor, 1))
                                                                ig.DrawPolygon(p, pth.PathPoints);
                                                        }
                                                        pth.Reset();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The previous bitmap is disposed first; a clone is stored
                                    // because im is disposed at the end of the using block.
                                    Alfa[c].imgA?.Dispose();
                                    Alfa[c].imgA = (Bitmap)im.Clone();
                                }
                            }
                        }
                    }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                    catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                    {
                        //' Emetti l'evento di errore
                        if (ErrorChar != null)
                        {
                            ErrorChar(this, c);
                        }
                    }
                }
            }
        }

        //Crea lo sfondo dei led spenti del display
        private void DisplayBuild(bool BuildText = true)
        {
            // Renders a 2×2 LED tile of unlit LEDs in the current shape, aspect and off colour,
            // rotates or mirrors it to match the orientation, and sets it as the tiled
            // BackgroundImage. With BuildText true it then remaps every character of Text, so the
            // lit glyphs pick up shape and colour changes; callers that only alter unlit LEDs pass
            // false. Nothing happens while Width is 0 or less.
            if (Width > 0)
            {
                using (GraphicsPath shape = GetShapeLed())
                {
                    // With LedSameColorOff, the unlit LEDs use the lit colour, dimmed by the alpha
                    // below.
                    var Cl = _LedSameColorOff ? _ForeColor : _LedColorOff;
                    // Oval LEDs start the surround with the off colour and other shapes with the
                    // background. The second colour comes from Utility.Fondi with a percentage
                    // derived from the contrast; the default _LedContrast of 80 gives (175 × 100)
                    // / 255 = 68.
                    Color[] c1 = new Color[] { _LedShape == LedForm.Oval ? Cl : _BackColor, Utility.Fondi(_BackColor, Cl, Convert.ToByte((255 - _LedContrast) * 100 / 255)) };
                    using (PathGradientBrush br = new PathGradientBrush(shape))
                    {
                        br.SurroundColors = c1;
                        br.CenterColor = Color.FromArgb(_LedContrast, Cl);
                        // Places the highlight below and right of centre, at (3.33, 3.33) for a
                        // 5×5 LED.
                        br.CenterPoint = new PointF(Convert.ToSingle(_LedSize.Width / 1.5d), Convert.ToSingle(_LedSize.Height / 1.5d));
                        using (Bitmap im = new Bitmap(_LedSize.Width * 2, _LedSize.Height * 2))
                        using (Graphics ig = Graphics.FromImage(im))
                        {
                            ig.SmoothingMode = SmoothingMode.AntiAlias;
                            // The <= bounds also place shapes on the far edge of the bitmap, at 0,
                            // 5 and 10 for a 10-pixel tile; those shapes fall outside and are
                            // clipped.
                            for (int y = 0; y <= im.Height; y += _LedSize.Height)
                            {
                                for (int x = 0; x <= im.Width; x += _LedSize.Width)
                                {
                                    using (GraphicsPath pth = (GraphicsPath)shape.Clone())
                                    {
                                        using (Matrix m = new Matrix(1, 0, 0, 1, x, y))
                                            pth.Transform(m);
                                        if (_LedAspect == Effect.TreD | _LedAspect == Effect.TreD_Antialias)
                                        {
                                            br.TranslateTransform(x, y);
                                            ig.FillPath(br, pth);
                                            br.ResetTransform();
                                        }
                                        else
                                        {
                                            if (_LedAspect == Effect.Fade)
                                            {
                                                using (LinearGradientBrush sb = new LinearGradientBrush(new Point(x, y), new Point(x + _LedSize.Width, y + _LedSize.Height), Color.FromArgb(_LedContrast, Cl), Color.FromArgb(255 - (_LedContrast), _BackColor)))
                                                    ig.FillPath(sb, pth);
                                            }
                                            else
                                            {
                                                using (SolidBrush sb = new SolidBrush(Color.FromArgb(_LedContrast, Cl)))
                                                    ig.FillPath(sb, pth);
                                            }
                                        }
                                        if (_LedSeparate)
                                        {
                                            using (Pen p = new Pen(_BackColor, 1))
                                                ig.DrawPath(p, pth);
                                        }
                                        pth.Reset();
                                    }
                                }
                            }
                            //' --- Rotazione dello sfondo in verticale
                            if (_orientation == Oriented.VerticalUp)
                            {
                                im.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }
                            else if (Orientation == Oriented.VerticalDown)
                            {
                                im.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            // ---Specularità del display
                            if (_LedMirror)
                            {
                                // Rotate180FlipX is a vertical flip, matching the glyph flip that
                                // TextDraw applies when mirroring horizontally; vertical layouts
                                // flip horizontally instead.
                                if (Orientation == Oriented.Horizontal)
                                {
                                    im.RotateFlip(RotateFlipType.Rotate180FlipX);
                                }
                                else
                                {
                                    im.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                }
                            }
                            // The old image is disposed only after the new clone is assigned, so
                            // the control never points at a disposed image. The clone is needed
                            // because im is disposed when this block ends.
                            Image oldi = BackgroundImage;
                            try
                            {
                                if (im != null)
                                {
                                    BackgroundImage = (Bitmap)im.Clone();
                                    BackgroundImageLayout = ImageLayout.Tile;
                                }
                            }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                            catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                            {
                            }
                            oldi?.Dispose();
                            // Rebuilds every glyph bitmap through TextAnalyze.
                            if (BuildText) TextAnalyze(Text);
                        }
                    }
                }
            }
        }
        //Ritorna una forma singola di un led
        private GraphicsPath GetShapeLed()
        {
            // Builds the outline of one LED at the origin, sized by _LedSize, as a new flattened
            // path that the caller must dispose. Polygon shapes use integer halves of the LED
            // size, so a 5-pixel side halves to 2.
            GraphicsPath shape = null;
            PointF[] pl = null;
            //' ---------------- Disegno e caratterizzazione del led -------------
            using (GraphicsPath p = new GraphicsPath())
            {
                float x, y, c;
                switch (_LedShape)
                {
                    case LedForm.Oval:
                        p.AddEllipse(0, 0, _LedSize.Width, _LedSize.Height);
                        break;
                    //'--------- Rettangolo ---------------
                    case LedForm.Rectangle:
                        pl = new PointF[]
                        {
                            new Point (0, 0),
                            new Point(_LedSize.Width, 0),
                            new Point(_LedSize.Width, _LedSize.Height),
                            new Point(0, _LedSize.Height)
                        };
                        break;
                    //'---------- Diamante ----------
                    case LedForm.Diamond:
                        pl = new PointF[]
                        {
                           new PointF (_LedSize.Width / 2, 0),
                           new PointF(_LedSize.Width, _LedSize.Height / 2),
                           new PointF(_LedSize.Width / 2, _LedSize.Height),
                           new PointF(0, _LedSize.Height / 2)
                        };
                        break;
                    //' ---------- Esagono -----------
                    case LedForm.Hexagon:
                        // Hexagon with side c equal to half the width, centred vertically. For 5×5
                        // LEDs, c = 2 and y = 1.5, giving (2,0), (4,1.5), (4,3.5), (2,5), (0,3.5)
                        // and (0,1.5).
                        x = 0;
                        y = 0;
                        c = _LedSize.Width / 2;
                        y = (_LedSize.Height - c) / 2f;
                        x = c;
                        pl = new PointF[]
                        {
                        new PointF (_LedSize.Width / 2, 0),
                        new PointF(c + x, y),
                        new PointF(c + x, y + c),
                        new PointF(c, c + y + y),
                        new PointF(c - x, y + c),
                        new PointF(c - x, y)
                        };
                        break;
                    //' ---------- Triangolo ----------
                    case LedForm.Triangle:
                        pl = new PointF[]
                        {
                            new PointF(_LedSize.Width / 2, 0),
                            new PointF(0, _LedSize.Height),
                            new PointF(_LedSize.Width, _LedSize.Height)
                        };
                        break;
                    //' ---------- Arco ----------
                    case LedForm.Arc:
                        // Upper half of an ellipse twice the LED's height, running from the left
                        // end at mid-height over the top to the right end. This makes a dome that
                        // fills the LED's height, and filling closes it along its base.
                        p.AddArc(0, 0, _LedSize.Width, _LedSize.Height * 2, -180, 180);
                        break;
                }
                if (pl != null)
                {
                    p.AddPolygon(pl);
                }
                // Flattening turns curves into line segments, so PathPoints, which TextBuild
                // outlines with DrawPolygon, trace the full shape.
                p.Flatten();
                // Cloned so the returned path outlives p, which the using block disposes.
                shape = (GraphicsPath)p.Clone();
            }
            return shape;
        }

        public void MoveText(Point pt)
        {
            // Stops the scroll timer and places the text. pt.X is negated into LedPosition,
            // matching the Position that events report as -LedPosition, and pt.Y goes to the axis
            // across the text for the current orientation. The axis fields are written directly,
            // so no wrap or AxisRepeat event occurs. tmrDelay keeps running, so a pending delay
            // still restarts tmrRun.
            tmrRun.Stop();
            if (Orientation == Oriented.Horizontal)
            {
                LedPosition = -pt.X;
                _AxisHorizontal = pt.Y;
            }
            else
            {
                LedPosition = -pt.X;
                _AxisVertical = pt.Y;
            }
            Invalidate();
        }
        public void MoveText(int x, int y)
        {
            MoveText(new Point(x, y));
        }
        /// <summary>
        /// Paints the lit glyphs. For each character at or below MaxCharCode, it computes the glyph
        /// position in LEDs as the advance pp minus LedPosition plus the axis, minus rect.Left so
        /// the ink rather than the padding starts there. It converts this to pixels and draws the
        /// cached bitmap if any part can be visible. In Horizontal with 5×5 LEDs, LedPosition 0,
        /// axis 0 and rect.Left 1, the first glyph is drawn at x = -5, so its ink begins at x = 0.
        /// </summary>
        private void TextDraw(PaintEventArgs e)
        {
            int lp = 0;
            int mp = 0;
            int pp = 0;
            int offsetsize = tTop;
            // With AutoZero, the text is lifted by tTop so that its top inked row lands on row
            // _AxisHorizontal. The highest glyph's top row sits tTop LEDs down inside its bitmap,
            // and subtracting tTop cancels that offset.
            if (!_AutoZero) offsetsize = 0;
            // Flat and Adjust draw no border; other styles draw one and clip painting to 2 pixels
            // inside it.
            if (_BorderStyle != Border3DStyle.Flat & _BorderStyle != Border3DStyle.Adjust)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, _BorderStyle);
                e.Graphics.SetClip(new Rectangle(2, 2, Width - 4, Height - 4));
            }
            // Rotating 180° about the origin and moving back by the control size turns the whole
            // drawing upside down inside the client area; ResetTransform below undoes this.
            if (Orientation == Oriented.VerticalUp)
            {
                e.Graphics.RotateTransform(180, MatrixOrder.Append);
                e.Graphics.TranslateTransform(Width, Height, MatrixOrder.Append);
            }
            foreach (char ch in _Text)
            {
                if (ch <= MaxCharCode)
                {
                    //' Caricamento caratteri da mappa
                    AlphaMatrix Amp = Alfa[ch];
                    // A character without a bitmap, such as one rejected by CharFilter, is removed
                    // from the text. Its first occurrence is cut through the Text setter, which
                    // remeasures and invalidates, and this paint stops drawing further characters.
                    // Characters above MaxCharCode are skipped instead and stay in the text.
                    if (Amp.imgA == null)
                    {
                        Text = _Text.Remove(_Text.IndexOf(ch), 1);
                        break;
                    }
                    if (Orientation == Oriented.Horizontal)
                    {
                        lp = (pp - LedPosition + _AxisVertical - Amp.rect.Left) * _LedSize.Width;
                        // Draws only glyphs that can overlap the visible area, from one cell width
                        // left of 0 up to the clip width.
                        if (lp >= -Amp.sz.Width * _LedSize.Width & lp <= e.Graphics.ClipBounds.Width)
                        {
                            using (Bitmap b = (Bitmap)Amp.imgA.Clone())
                            {
                                if (_LedMirror)
                                {
                                    // Mirroring flips the glyph vertically, and mp adds offsetsize
                                    // - 1 rows to the y position; mp keeps that value for the rest
                                    // of this paint.
                                    b.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    mp = offsetsize - 1;
                                }
                                e.Graphics.DrawImage(b, new Point(lp, (_AxisHorizontal - offsetsize + mp) * _LedSize.Height));
                            }
                        }
                        // The advance in LEDs matches GetTextSize: a space takes its full cell,
                        // and other glyphs take their ink width plus CharSpace.
                        pp += ch == ' ' ? Amp.sz.Width : Amp.rect.Width + _CharSpace;
                    }
                    else
                    {
                        // In vertical modes the same advance runs down the control, using
                        // _AxisHorizontal along the text and comparing against the clip height.
                        mp = (pp - LedPosition + _AxisHorizontal - Amp.rect.Left) * _LedSize.Width;
                        if (mp >= -Amp.sz.Width * _LedSize.Width & mp <= e.Graphics.ClipBounds.Height)
                        {
                            using (Bitmap b = (Bitmap)Amp.imgA.Clone())
                            {
                                if (_LedMirror)
                                {
                                    // Mirrored glyphs are turned 90°, flipped and placed
                                    // offsetsize LEDs left of _AxisVertical; otherwise they are
                                    // turned 90° and placed one LED left of it.
                                    b.RotateFlip(RotateFlipType.Rotate90FlipX);
                                    lp = offsetsize;
                                }
                                else
                                {
                                    b.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    lp = 1;
                                }

                                e.Graphics.DrawImage(b, new Point((_AxisVertical - lp) * _LedSize.Width, mp));
                            }
                        }
                        pp += ch == ' ' ? Amp.sz.Width : Amp.rect.Width + _CharSpace;
                    }
                }
            }
            // The transform is reset so the focus blink is drawn on the unrotated top-left LED.
            e.Graphics.ResetTransform();
            if (FlashLed)
            {
                // The blink uses the LED shape at the origin in the inverted lit colour.
                using (var b = new SolidBrush(RGBInvert(_ForeColor)))
                using (var led = GetShapeLed())
                    e.Graphics.FillPath(b, led);
            }
        }
        /// <summary>
        /// Complements each channel and makes the result opaque; red (255, 0, 0) becomes (0, 255,
        /// 255).
        /// </summary>
        private Color RGBInvert(Color ColourToInvert)
        {
            return Color.FromArgb((byte)~ColourToInvert.R, (byte)~ColourToInvert.G, (byte)~ColourToInvert.B);
        }
        /// <summary>
        /// Runs on each tmrRun tick, on the UI thread because the timer's SynchronizingObject is
        /// the control. It advances LedPosition or an axis by LedStep according to _LedRun, and
        /// when a pass ends it wraps the text to its re-entry point, raises EndGlide and starts
        /// tmrDelay if TextDelay is set. It pauses for TextStay at the home or centre position,
        /// then invalidates and raises ChangePos. Whitespace-only text just resets LedPosition,
        /// with no repaint or event.
        /// </summary>
        private void TextTrail(object sender, System.EventArgs e)
        {
            if (_Text.Trim().Length > 0)
            {
                switch (_LedRun)
                {
                    // ===========================  SCORRIMENTO DA SINISTRA A DESTRA ==========================
                    case LR.LeftToRight:
                        // Lowering LedPosition moves the text right. With 70 columns, the text
                        // leaves once LedPosition drops below -70 and restarts at wTot, where its
                        // last character ends at the left edge, just out of view.
                        LedPosition -= _LedStep;
                        if (LedPosition < -LedColumn)
                        {
                            if (_TextDelay > 0)
                            {
                                // tmrDelay is one-shot, so EndDelay restarts tmrRun exactly once
                                // after the pause.
                                tmrDelay.Interval = _TextDelay;
                                tmrRun.Stop();
                                tmrDelay.Start();
                            }
                            LedPosition = wTot;
                            if (EndGlide != null)
                            {
                                EndGlide(this, new DisplayChange()
                                {
                                    Alpha = Alfa,
                                    Text = _Text,
                                    Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                    Lenght = wTot,
                                    Columns = LedColumn,
                                    Rows = LedRow
                                });
                            }
                        }
                        // The stay triggers only when LedPosition is exactly 0, so a step that
                        // does not land on 0 passes it by; a step of 3 from 40 goes …, 1, -2.
                        if (_TextStay > 0 && LedPosition == 0)
                        {
                            tmrDelay.Interval = _TextStay;
                            tmrRun.Stop();
                            tmrDelay.Start();
                        }
                        break;

                    // ==========================   SCORRIMENTO DA DESTRA A SINISTRA ========================
                    case LR.RightToLeft:
                        // Raising LedPosition moves the text left. Once it passes wTot, the whole
                        // text is off the left edge, and it re-enters from the right at
                        // -LedColumn.
                        LedPosition += _LedStep;
                        if (LedPosition > wTot)
                        {
                            if (_TextDelay > 0)
                            {
                                tmrDelay.Interval = _TextDelay;
                                tmrRun.Stop();
                                tmrDelay.Start();
                            }
                            LedPosition = -LedColumn;
                            if (EndGlide != null)
                            {
                                EndGlide(this, new DisplayChange()
                                {
                                    Alpha = Alfa,
                                    Text = _Text,
                                    Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                    Lenght = wTot,
                                    Columns = LedColumn,
                                    Rows = LedRow
                                });
                            }
                        }
                        if (_TextStay > 0 && LedPosition == 0)
                        {
                            tmrDelay.Interval = _TextStay;
                            tmrRun.Stop();
                            tmrDelay.Start();
                        }
                        break;

                    // ========  Movimento dall'alto verso il basso    =========
                    case LR.TopDown:
                        if (Orientation == Oriented.Horizontal)
                        {
                            // In Horizontal, TopDown moves rows. Past LedRow the text is below the
                            // display, and it restarts above the top at its height plus one row.
                            _AxisHorizontal += _LedStep;
                            if (_AxisHorizontal > LedRow)
                            {
                                if (_TextDelay > 0)
                                {
                                    tmrDelay.Interval = _TextDelay;
                                    tmrRun.Stop();
                                    tmrDelay.Start();
                                }
                                _AxisHorizontal = -(tBottom - tTop + 1);
                                if (EndGlide != null)
                                {
                                    EndGlide(this, new DisplayChange()
                                    {
                                        Alpha = Alfa,
                                        Text = _Text,
                                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                        Lenght = wTot,
                                        Columns = LedColumn,
                                        Rows = LedRow
                                    });
                                }
                            }
                        }
                        else
                        {
                            // In vertical modes the across axis moves instead, with its own
                            // limits: it wraps at LedRow or more and restarts exactly its height
                            // before the first row.
                            _AxisVertical += _LedStep;
                            if (_AxisVertical >= LedRow)
                            {
                                if (_TextDelay > 0)
                                {
                                    tmrDelay.Interval = _TextDelay;
                                    tmrRun.Stop();
                                    tmrDelay.Start();
                                }
                                _AxisVertical = -(tBottom - tTop);
                                if (EndGlide != null)
                                {
                                    EndGlide(this, new DisplayChange()
                                    {
                                        Alpha = Alfa,
                                        Text = _Text,
                                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                        Lenght = wTot,
                                        Columns = LedColumn,
                                        Rows = LedRow
                                    });
                                }
                            }
                        }
                        // Centro() without Force only checks whether the axis sits at the centre,
                        // and the stay applies there.
                        if (_TextStay > 0 && Centro())
                        {
                            tmrDelay.Interval = _TextStay;
                            tmrRun.Stop();
                            tmrDelay.Start();
                        }
                        break;
                    // ========  Movimento dal basso verso l'alto    =========
                    case LR.DownTop:
                        if (Orientation == Oriented.Horizontal)
                        {
                            // DownTop mirrors TopDown: once the text has risen its full height
                            // above row 0, it restarts just below the display.
                            _AxisHorizontal -= _LedStep;
                            if (_AxisHorizontal <= -(tBottom - tTop))
                            {
                                if (_TextDelay > 0)
                                {
                                    tmrDelay.Interval = _TextDelay;
                                    tmrRun.Stop();
                                    tmrDelay.Start();
                                }
                                _AxisHorizontal = LedRow + 1;
                                if (EndGlide != null)
                                {
                                    EndGlide(this, new DisplayChange()
                                    {
                                        Alpha = Alfa,
                                        Text = _Text,
                                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                        Lenght = wTot,
                                        Columns = LedColumn,
                                        Rows = LedRow
                                    });
                                }
                            }
                        }
                        else
                        {
                            _AxisVertical -= _LedStep;
                            if (_AxisVertical <= -(tBottom - tTop))
                            {
                                if (_TextDelay > 0)
                                {
                                    tmrDelay.Interval = _TextDelay;
                                    tmrRun.Stop();
                                    tmrDelay.Start();
                                }
                                _AxisVertical = LedRow;
                                if (EndGlide != null)
                                {
                                    EndGlide(this, new DisplayChange()
                                    {
                                        Alpha = Alfa,
                                        Text = _Text,
                                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                        Lenght = wTot,
                                        Columns = LedColumn,
                                        Rows = LedRow
                                    });
                                }
                            }
                        }
                        if (_TextStay > 0 && Centro())
                        {
                            tmrDelay.Interval = _TextStay;
                            tmrRun.Stop();
                            tmrDelay.Start();
                        }
                        break;
                    // ========  Movimento avanti e indietro    =========
                    case LR.Bounce:
                        // Text exactly as wide as the display stays at 0. Shorter text slides
                        // between 0 and -(LedColumn - wTot), from the left edge until its end
                        // touches the right edge; 70 columns with wTot 40 turn at -30. Longer text
                        // slides between 0 and wTot - LedColumn so each end is shown in turn; wTot
                        // 100 turns at 30. Each turn clamps the position, flips the direction,
                        // applies TextStay and raises EndGlide.
                        if (wTot == LedColumn)
                        {
                            LedPosition = 0;
                        }
                        else
                        {

                            if (PositionDecreasing == true)
                            {
                                LedPosition -= _LedStep;
                            }
                            else
                            {
                                LedPosition += _LedStep;
                            }

                            if (wTot < LedColumn)
                            {
                                // -(LedColumn - wTot - 1) is one short of the turning point, so
                                // the turn happens once the position reaches -(LedColumn - wTot)
                                // or beyond; with a larger step, the position is clamped back to
                                // that value.
                                if ((LedPosition < -(LedColumn - wTot - 1) & PositionDecreasing == true))
                                {
                                    //' Bounce 1
                                    LedPosition = -(LedColumn - wTot);
                                    PositionDecreasing = false;
                                    if (TextStay > 0)
                                    {
                                        tmrDelay.Interval = TextStay;
                                        tmrRun.Stop();
                                        tmrDelay.Start();
                                    }
                                    if (EndGlide != null)
                                    {
                                        EndGlide(this, new DisplayChange()
                                        {
                                            Alpha = Alfa,
                                            Text = _Text,
                                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                            Lenght = wTot,
                                            Columns = LedColumn,
                                            Rows = LedRow
                                        });
                                    }
                                }
                                if (LedPosition >= 0 & PositionDecreasing == false)
                                {
                                    //' Bounce 2
                                    LedPosition = 0;
                                    PositionDecreasing = true;
                                    if (TextStay > 0)
                                    {
                                        tmrDelay.Interval = TextStay;
                                        tmrRun.Stop();
                                        tmrDelay.Start();
                                    }
                                    if (EndGlide != null)
                                    {
                                        EndGlide(this, new DisplayChange()
                                        {
                                            Alpha = Alfa,
                                            Text = _Text,
                                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                            Lenght = wTot,
                                            Columns = LedColumn,
                                            Rows = LedRow
                                        });
                                    }
                                }
                            }
                            else
                            {
                                if (LedPosition > wTot - LedColumn & PositionDecreasing == false)
                                {
                                    LedPosition = wTot - LedColumn;
                                    PositionDecreasing = true;
                                    if (TextStay > 0)
                                    {
                                        tmrDelay.Interval = TextStay;
                                        tmrRun.Stop();
                                        tmrDelay.Start();
                                    }
                                    if (EndGlide != null)
                                    {
                                        EndGlide(this, new DisplayChange()
                                        {
                                            Alpha = Alfa,
                                            Text = _Text,
                                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                            Lenght = wTot,
                                            Columns = LedColumn,
                                            Rows = LedRow
                                        });
                                    }
                                }
                                // With long text, the starting state (decreasing at 0) turns here
                                // on the first tick, so the first motion is toward wTot -
                                // LedColumn.
                                if (LedPosition <= 0 & PositionDecreasing == true)
                                {
                                    LedPosition = 0;
                                    PositionDecreasing = false;
                                    if (TextStay > 0)
                                    {
                                        tmrDelay.Interval = TextStay;
                                        tmrRun.Stop();
                                        tmrDelay.Start();
                                    }
                                    if (EndGlide != null)
                                    {
                                        EndGlide(this, new DisplayChange()
                                        {
                                            Alpha = Alfa,
                                            Text = _Text,
                                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                            Lenght = wTot,
                                            Columns = LedColumn,
                                            Rows = LedRow
                                        });
                                    }
                                }
                            }
                        }
                        break;
                }
                // Repaints after every step; ChangePos then receives a shallow copy of the glyph
                // table.
                Invalidate();
                //' -------------- Evento di ritorno nella cattura della posizione -------
                if (ChangePos != null)
                {
                    ChangePos(this, new DisplayChange()
                    {
                        Alpha = (AlphaMatrix[])Alfa.Clone(),
                        Text = _Text,
                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                        Lenght = wTot,
                        Columns = LedColumn,
                        Rows = LedRow

                    });
                }
            }
            else
            {
                LedPosition = 0;
            }
        }

        /// <summary>
        /// Compares the axis across the text with the centred value (LedRow - text height) / 2,
        /// setting it first when Force is true. Horizontal rounds half rows up and vertical
        /// truncates: with 9 rows and a 6-row text, Horizontal centres at 2 and vertical at 1.
        /// Without Force it only reports the result, which TextTrail uses for TextStay.
        /// </summary>
        public bool Centro(bool Force = false)
        {
            if (Orientation == Oriented.Horizontal)
            {
                if ((Force))
                {
                    _AxisHorizontal = (int)Math.Ceiling((LedRow - (tBottom - tTop)) / 2f);
                }
                return _AxisHorizontal == (int)Math.Ceiling((LedRow - (tBottom - tTop)) / 2f);
            }
            else
            {
                if ((Force))
                {
                    _AxisVertical = (LedRow - (tBottom - tTop)) / 2;
                }
                return _AxisVertical == (LedRow - (tBottom - tTop)) / 2;
            }
        }

        #region ******  Timer   ********

        /// <summary>
        /// Maps every accepted character of txt once per occurrence, so a repeated character is
        /// rebuilt each time it appears.
        /// </summary>
        private void TextAnalyze(string txt)
        {
            foreach (var c in txt)
            {
                if (CharFilter(c))
                {
                    CreaAlpha(c);
                }
            }
        }
        /// <summary>
        /// Resumes scrolling when the one-shot pause ends.
        /// </summary>
        private void EndDelay(object sender, ElapsedEventArgs e)
        {
            tmrRun.Start();
        }
        /// <summary>
        /// Flips the blink state; once focus is lost, the timer stops and the LED is switched off.
        /// Only the first LED's area is repainted.
        /// </summary>
        private void FlashFocus(object sender, ElapsedEventArgs e)
        {
            FlashLed = !FlashLed;
            if (!Focused)
            {
                tmrFlash.Stop();
                FlashLed = false;
            }
            Invalidate(new Rectangle(0, 0, _LedSize.Width, _LedSize.Height));
        }
        #endregion
        /// <summary>
        /// Handlers are detached and the timers disposed so they no longer drive the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose managed resources
                tmrRun.Elapsed -= TextTrail;
                tmrDelay.Elapsed -= EndDelay;
                tmrFlash.Elapsed -= FlashFocus;
                tmrRun.Dispose();
                tmrDelay.Dispose();
                tmrFlash.Dispose();
            }
            base.Dispose(disposing);
        }
        #region "******************* Chiamate al cambiamento delle proprietà  ************"
        /// <summary>
        /// Child controls are not rescaled with this control.
        /// </summary>
        protected override bool ScaleChildren
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// On a height scaling factor other than 1, such as a DPI change, the font is shrunk by the
        /// same factor and rounded up before the base scaling runs; 8 pt with factor 1.25 becomes
        /// ceil(6.4) = 7 pt. Font here is this control's property, so the assignment remaps and
        /// remeasures the text.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // --- Mantiene le dimensioni del controllo uniformi ai cambiamenti dell'interfaccia grafica
            if (factor.Height != 1)
            {
                Font = new Font(Font.FontFamily.Name, (float)Math.Ceiling(Font.SizeInPoints / factor.Height), Font.Style); 
            }
            base.ScaleControl(factor, specified);
        }
        /// <summary>
        /// Sets the height to the font's line height (one pixel per LED) times the LED height, plus
        /// 2; a 12-pixel line with 5-pixel LEDs gives 62, which OnResize trims to 60.
        /// AxisHorizontal then goes to 1 through its setter. Font here is this control's property,
        /// so the new font is read.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            Height = (int)(Font.GetHeight() * LedSize.Height) + 2;
            AxisHorizontal = 1;
            base.OnFontChanged(e);
        }
        /// <summary>
        /// Field initialisers run before this body, so _LedSize (5×5), the colours and _Font are
        /// already set when Size triggers OnResize and LedsCalc. All three timers use the control
        /// as SynchronizingObject, so their Elapsed handlers run on the UI thread. tmrRun starts at
        /// 50 ms, set directly, whereas the LedSpeed setter would give 51 ms for the default speed
        /// of 50. tmrDelay is one-shot, and tmrFlash blinks every 300 ms.
        /// </summary>
        public Display()
        {
            //UI events
            GotFocus += new EventHandler(Display_Focus);
            Click += new EventHandler(Display_Click);
            //Internal events

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            tmrRun.Elapsed += new System.Timers.ElapsedEventHandler(TextTrail);
            tmrRun.SynchronizingObject = this;
            tmrRun.Interval = 50;
            tmrDelay.Elapsed += new System.Timers.ElapsedEventHandler(EndDelay);
            tmrDelay.SynchronizingObject = this;
            tmrDelay.AutoReset = false;
            tmrFlash.Elapsed += new System.Timers.ElapsedEventHandler(FlashFocus);
            tmrFlash.SynchronizingObject = this;
            tmrFlash.Interval = 300;
            //' --------------- Inizializzazione della tabella dei caratteri ASCII standard, più vettori aggiunti per l'espansione
            Alfa = new AlphaMatrix[CharTableLength];
            // Writes the base colours directly, so the property setters and their DisplayBuild do
            // not run during construction.
            base.BackColor = Color.FromKnownColor(KnownColor.Black);
            base.ForeColor = Color.FromKnownColor(KnownColor.Red);
            Size = new Size(350, 45);
            // Takes the initial right-to-left flag from the current keyboard layout; WndProc keeps
            // it updated.
            _LangRightToLeft = System.Windows.Forms.InputLanguage.CurrentInputLanguage.Culture.TextInfo.IsRightToLeft;

        }
        #region "Private "
        private bool _AutoZero = true;
        private Border3DStyle _BorderStyle = Border3DStyle.Flat;
        private LR _LedRun = LR.RightToLeft;
        private int _LedStep = 1;
        private bool _VisibleOnStart = true;
        private Size _LedSize = new Size(5, 5);
        private float _LedSpeed = 50;
        private int _CharSpace = 2;
        private LedForm _LedShape = LedForm.Oval;
        /// <summary>
        /// Alpha of unlit LEDs on a 0–255 scale; LedContrast exposes it as 0–100, inverted.
        /// </summary>
        private int _LedContrast = 80;
        private Color _BackColor = Color.FromKnownColor(KnownColor.Black);
        private Color _LedColorOff = Color.FromKnownColor(KnownColor.Red);
        private bool _LedSameColorOff = true;
        private Color _ForeColor = Color.FromKnownColor(KnownColor.Red);

        private string _Text = "";
        private bool _LedSeparate = true;

        /// <summary>
        /// Default font; each pixel of its rendering becomes one LED.
        /// </summary>
        private Font _Font = new Font("Courier New", 8);

        #endregion

        #region "Proprietà"
        // ***************************    PROPRIETA '   ************************************
        //Proprietà LangRightToLeft
        [Category("Display"), Description("Se True il display presume la scrittura da destra a sinistra")]
        public bool LangRightToLeft
        {
            get
            {
                return _LangRightToLeft;
            }
            set
            {
                _LangRightToLeft = value;
            }
        }
        //Proprietà AutoHeight
        [Category("Display"), Description("Dimensiona l'altezza del display in base al contenuto")]
        public bool AutoHeight
        {
            get
            {
                return _AutoHeight;
            }
            // Only stored; the height follows on the next GetTextSize, which runs on the next
            // Text, Font, LedSize or CharSpace change.
            set
            {
                _AutoHeight = value;
            }
        }
        /// <summary>
        /// Turning AutoZero off also turns AutoHeight off; TextDraw reads the flag on the next
        /// paint.
        /// </summary>
        [Category("Display"), Description("Eliminando lo spazio vuoto del glifo posiziona il primo carattere nell'angolo in alto a sinistra")]
        public bool AutoZero
        {
            get
            {
                return _AutoZero;
            }
            set
            {
                _AutoZero = value;
                if (!value)
                {
                    AutoHeight = false;
                }
                Invalidate();
            }
        }
        [Category("Display"), Description("Bordo del display")]
        public Border3DStyle BorderStyle
        {
            get
            {
                return _BorderStyle;
            }
            set
            {
                _BorderStyle = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Changes the run mode without moving the text and reports the current state through
        /// ChangePos with the live glyph table.
        /// </summary>
        [Category("Display"), Description("Modalità di scorrimento del testo")]
        public LR LedRun_FromTo
        {
            get
            {
                return _LedRun;
            }
            set
            {
                _LedRun = value;
                if (ChangePos != null)
                    ChangePos(this, new DisplayChange()
                    {
                        Alpha = Alfa,
                        Text = _Text,
                        Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                        Lenght = wTot,
                        Columns = LedColumn,
                        Rows = LedRow
                    });
            }
        }
        /// <summary>
        /// LEDs moved per tick, at least 1.
        /// </summary>
        [Category("Display"), Description("Entità dello spostamento del testo in numero di led")]
        public int LedStep
        {
            get
            {
                return _LedStep;
            }
            set
            {
                if (value < 1) value = 1;
                _LedStep = value;
            }
        }
        /// <summary>
        /// True puts the text at its home position. False places it outside the display on the side
        /// it enters from: LeftToRight at wTot plus LedSize.Width, and RightToLeft and Bounce at
        /// -LedColumn - 1, while TopDown and DownTop leave it unchanged.
        /// </summary>
        [Category("Display"), Description("Testo visibile o meno alla partenza")]
        public bool VisibleOnStart
        {
            get
            {
                return _VisibleOnStart;
            }
            set
            {
                _VisibleOnStart = value;
                if (_VisibleOnStart == true)
                {
                    LedPosition = 0;
                }
                else
                {
                    switch (LedRun_FromTo)
                    {
                        case LR.TopDown:
                        case LR.DownTop:
                            break;
                        case LR.LeftToRight:
                            LedPosition = wTot + _LedSize.Width;
                            break;
                        case LR.RightToLeft:
                        case LR.Bounce:
                            LedPosition = -LedColumn - 1;
                            break;
                    }
                }
                Invalidate();
            }
        }
        /// <summary>
        /// When the control is not docked and the new value switches between horizontal and either
        /// vertical mode, width and height are swapped; VerticalUp ↔ VerticalDown keeps the size.
        /// The swap runs before _orientation changes, so OnResize trims with the old rule, and the
        /// rebuild, recount and repaint that follow use the new one. When docked, the value is
        /// ignored, but the rebuild still runs, as it does for an unchanged value.
        /// </summary>
        [Category("Display"), Description("Orientamento del diplay e del testo")]
        public Oriented Orientation
        {
            get
            {
                return _orientation;
            }
            set
            {
                if (value != _orientation && Dock == DockStyle.None)
                {
                    if (((_orientation == Oriented.Horizontal) && ((value == Oriented.VerticalUp) | (value == Oriented.VerticalDown))) || (((_orientation == Oriented.VerticalUp) | (_orientation == Oriented.VerticalDown)) & value == Oriented.Horizontal))
                    {
                        int oldwidth = Width;
                        Width = Height;
                        Height = oldwidth;
                    }
                    _orientation = value;
                }
                DisplayBuild();
                LedsCalc();
                Invalidate();
            }
        }
        /// <summary>
        /// Wraps at ±n, where n is the column count in Horizontal and the row count otherwise: with
        /// n = 70, 71 becomes -70 and -71 becomes 70. AxisRepeat_V is raised before the field is
        /// assigned, so its Position is built from the fields as they were. An equal value is
        /// ignored, with no repaint.
        /// </summary>
        [Category("Display"), Description("Regola l'asse verticale del testo")]
        public int AxisVertical
        {
            get
            {
                return _AxisVertical;
            }
            set
            {
                if (value != _AxisVertical)
                {
                    int n = Orientation == Oriented.Horizontal ? LedColumn : LedRow;
                    if (value > n)
                    {
                        value = -(n);
                        if (AxisRepeat_V != null)
                        {
                            AxisRepeat_V(this, new DisplayChange()
                            {
                                Alpha = Alfa,
                                Text = _Text,
                                Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                Lenght = wTot,
                                Columns = LedColumn,
                                Rows = LedRow
                            });
                        }
                    }
                    if (value < -n)
                    {
                        value = n;
                        if (AxisRepeat_V != null)
                        {
                            AxisRepeat_V(this, new DisplayChange()
                            {
                                Alpha = Alfa,
                                Text = _Text,
                                Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                                Lenght = wTot,
                                Columns = LedColumn,
                                Rows = LedRow
                            });
                        }
                    }
                    _AxisVertical = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Same wrap as AxisVertical, with n as the row count in Horizontal and the column count
        /// otherwise, raising AxisRepeat_H.
        /// </summary>
        [Category("Display"), Description("Regola l'asse orizzontale del testo")]
        public int AxisHorizontal
        {
            get
            {
                return _AxisHorizontal;
            }
            set
            {
                if (value != _AxisHorizontal)
                {
                    int n = (Orientation == Oriented.Horizontal ? LedRow : LedColumn);
                    if (value > n)
                    {
                        value = -n;
                        if (AxisRepeat_H != null) AxisRepeat_H(this, new DisplayChange()
                        {
                            Alpha = Alfa,
                            Text = _Text,
                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                            Lenght = wTot,
                            Columns = LedColumn,
                            Rows = LedRow
                        });
                    }
                    if (value < -n)
                    {
                        value = n;
                        if (AxisRepeat_H != null) AxisRepeat_H(this, new DisplayChange()
                        {
                            Alpha = Alfa,
                            Text = _Text,
                            Position = new Point(-LedPosition, Orientation == Oriented.Horizontal ? _AxisHorizontal : _AxisVertical),
                            Lenght = wTot,
                            Columns = LedColumn,
                            Rows = LedRow
                        });
                    }
                    _AxisHorizontal = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Each dimension is raised to at least 1, which keeps the divisions in LedsCalc and
        /// OnResize defined. The LED counts are recalculated, the background and glyphs rebuilt and
        /// the text remeasured, in that order; the control size itself is trimmed only on the next
        /// resize.
        /// </summary>
        [Category("Display"), Description("Grandezza dei led")]
        public Size LedSize
        {
            get
            {
                return _LedSize;
            }
            set
            {
                if (value.Width < 1) value.Width = 1;
                if (value.Height < 1) value.Height = 1;
                _LedSize = value;
                LedsCalc();
                DisplayBuild();
                GetTextSize();
                Invalidate();
            }
        }
        /// <summary>
        /// Clamps to at most 100, turns a negative value into 1, stores the result and sets tmrRun
        /// to |101 - speed| ms, so 100 gives 1 ms and 1 gives 100 ms. Below 1 the interval uses 100
        /// / speed, so 0.5 gives 200 and |101 - 200| = 99 ms. When the conversion or assignment
        /// throws, the interval falls back to 100 ms. A speed of 0 gives an infinite quotient that
        /// Convert rejects, and 0.99 gives an interval of 0, which Interval rejects.
        /// </summary>
        [Category("Display"), Description("Velocità di scorrimento")]
        public float LedSpeed
        {
            get
            {
                return _LedSpeed;
            }
            set
            {
                if (value > 100) value = 100;
                if (value < 0) value = 1;
                _LedSpeed = value;
                if (_LedSpeed < 1)
                {
                    value = 100 / value;
                }
                try
                {
                    tmrRun.Interval = Math.Abs(Convert.ToInt32(101 - value));
                }
#pragma warning disable RECS0022 // A catch clause that catches System.Exception and has an empty body
                catch (Exception)
#pragma warning restore RECS0022 // A catch clause that catches System.Exception and has an empty body
                {
                    tmrRun.Interval = 100;
                }
            }
        }
        /// <summary>
        /// Only a change triggers remeasuring; the glyph bitmaps do not depend on spacing, so they
        /// are kept.
        /// </summary>
        [Category("Display"), Description("Spaziatura in led tra i caratteri del testo")]
        public int CharSpace
        {
            get
            {
                return _CharSpace;
            }
            set
            {
                if (value != _CharSpace)
                {
                    _CharSpace = value;
                    GetTextSize();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// In the designer the value is only stored, so nothing scrolls at design time. At run time
        /// tmrRun follows the value, and switching off also cancels a pending tmrDelay.
        /// </summary>
        [Category("Display"), Description("Abilita o meno lo scorrimento")]
        public bool Runner
        {
            get
            {
                return _Runner;
            }
            set
            {
                _Runner = value;
                if (!DesignMode)
                {
                    tmrRun.Enabled = _Runner;
                    if (_Runner == false)
                    {
                        tmrDelay.Stop();
                    }
                    else
                    {
                        if (static_Runner_delay) tmrDelay.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the background and, through DisplayBuild, every glyph.
        /// </summary>
        [Category("Display"), Description("Forma dei led")]
        public LedForm LedShape
        {
            get
            {
                return _LedShape;
            }
            set
            {
                _LedShape = value;
                DisplayBuild();
                Invalidate();
            }
        }

        /// <summary>
        /// Flips the background tile; TextDraw flips the glyphs at paint time from the same flag.
        /// </summary>
        [Category("Display"), Description("Testo del display speculare")]
        public bool LedMirror
        {
            get
            {
                return _LedMirror;
            }
            set
            {
                _LedMirror = value;
                DisplayBuild();
                Invalidate();
            }
        }
        /// <summary>
        /// Exposed as 0–100 and stored inverted as alpha: 0 → 255, 100 → 0, and 50 → 255 - 128 =
        /// 127, because Convert rounds 127.5 to the even 128. The getter maps back, so 127 → 100 -
        /// round(50.2) = 50. Only the background is rebuilt, so glyph bitmaps, which also read
        /// _LedContrast in their 3D and Fade fills, keep their current look until the next rebuild.
        /// </summary>
        [Category("Display"), Description("Contrasto dei led accesi su quelli spenti")]
        public int LedContrast
        {
            get
            {
                return 100 - Convert.ToInt32((_LedContrast + 1) / 2.55);
            }
            set
            {
                if (value > 100) value = 100;
                if (value < 0) value = 0;
                _LedContrast = 255 - Convert.ToInt32(value * 2.55);
                DisplayBuild(false);
                Invalidate();
            }
        }
        /// <summary>
        /// Sets Control's own background too, then rebuilds the tile and the glyphs.
        /// </summary>
        [Category("Display"), Description("Colore di sfondo del display")]
        public Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                base.BackColor = value;
                _BackColor = value;
                DisplayBuild();
                Invalidate();
            }
        }
        /// <summary>
        /// Only the unlit background uses this colour, so the glyphs are not rebuilt; it has no
        /// visible effect while LedSameColorOff is true.
        /// </summary>
        [Category("Display"), Description("Colore dei led spenti")]
        public Color LedColorOff
        {
            get
            {
                return _LedColorOff;
            }
            set
            {
                if (value != _LedColorOff)
                {
                    _LedColorOff = value;
                    DisplayBuild(false);
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Switches the unlit LEDs between ForeColor and LedColorOff; the glyphs are untouched.
        /// </summary>
        [Category("Display"), Description("Usa lo stesso colore anche per i led spenti")]
        public bool LedSameColorOff
        {
            get
            {
                return _LedSameColorOff;
            }
            set
            {
                _LedSameColorOff = value;
                DisplayBuild(false);
                Invalidate();
            }
        }
        /// <summary>
        /// Hides Control.ForeColor. The base value is always updated, but the background and glyphs
        /// are rebuilt only when the colour changes.
        /// </summary>
        [Category("Display"), DisplayName("LedColorOn"), Description("Colore dei led accesi")]
        public new Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                base.ForeColor = value;
                if (value != _ForeColor)
                {
                    _ForeColor = value;
                    DisplayBuild();
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Hides Control.Text and keeps the base copy in step. New characters are mapped and the
        /// text is remeasured and repainted, but the scroll position stays where it was.
        /// </summary>
        [Category("Display")]
        public new string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                base.Text = value;
                _Text = value;
                TextAnalyze(value);
                GetTextSize();
                Invalidate();
            }
        }
        /// <summary>
        /// Rebuilds the background and glyphs with or without the outline between LEDs.
        /// </summary>
        [Category("Display"), Description("Rende i led più definiti e separati")]
        public bool LedSeparate
        {
            get
            {
                return _LedSeparate;
            }
            set
            {
                _LedSeparate = value;
                DisplayBuild();
            }
        }
        /// <summary>
        /// Read by TextTrail each time a pass ends.
        /// </summary>
        [Category("Display"), Description("Millisecondi prima che il testo  rientri nel display")]
        public int TextDelay
        {
            get
            {
                return _TextDelay;
            }
            set
            {
                _TextDelay = value;
            }
        }
        /// <summary>
        /// Read by TextTrail when the text reaches its home position, the centre or a bounce turn.
        /// </summary>
        [Category("Display"), Description("Millisecondi in cui il testo rimane fisso al termine dello scorrimento")]
        public int TextStay
        {
            get
            {
                return _TextStay;
            }
            set
            {
                _TextStay = value;
            }
        }
        /// <summary>
        /// Fonts measured in inches are rejected with ArgumentException. _Font is set before
        /// base.Font so that OnFontChanged, raised by the base assignment, already reads the new
        /// font when it resizes the height. The text is then remapped and remeasured, and Refresh
        /// paints at once.
        /// </summary>
        [Category("Display")]
        public new Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                if (value.Unit == GraphicsUnit.Inch)
                {
                    throw new System.ArgumentException("Unità di misura non valida");
                }
                _Font = value;
                base.Font = value;
                TextAnalyze(Text);
                GetTextSize();
                Invalidate();
                Refresh();
            }
        }
        /// <summary>
        /// Rebuilds the background and glyphs in the new fill style.
        /// </summary>
        [Category("Display"), Description("Aspetto dei led")]
        public Effect LedAspect
        {
            get
            {
                return _LedAspect;
            }
            set
            {
                _LedAspect = value;
                DisplayBuild();
                Invalidate();
            }
        }
        /// <summary>
        /// Width reports the row count and Height reports the column count.
        /// </summary>
        [Category("Display"), Description("Numero di righe e colonne del display")]
        public Size LedNumber
        {
            get
            {
                return new Size(LedRow, LedColumn);
            }
        }
        #endregion

        #endregion

        #region " Codice generato da Progettazione Windows Form "

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
