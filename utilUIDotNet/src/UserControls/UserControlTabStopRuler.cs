using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace utilUIDotNet.UserControls
{
    /// <summary>How a ruler draws its ticks.</summary>
    public enum RulerStyle
    {
        /// <summary>Ticks point in, the half-unit ticks under the line, numbers on top.</summary>
        WithTicks_In_UnderHalf_Out_Top,
        Plain,
    }

    /// <summary>How text aligns at a tab stop.</summary>
    public enum Adjustment
    {
        Left,
        Center,
        Right,
        Decimal,
    }

    /// <summary>
    /// A ruler with tab stops: units of LinesDistance pixels labelled in MeasureString, tab stops
    /// that the mouse drags (off the ruler removes them) and the standard tab width.
    /// </summary>
    public class UserControlTabStopRuler : UserControl
    {
        public delegate void TabStopChangedEventHandler(Tabulator item, double newPosition, Adjustment newAdjust);
        public delegate void TabStopStdChangedEventHandler(double position);

        public event TabStopChangedEventHandler TabStopChanged;
        public event TabStopStdChangedEventHandler TabStopStdChanged;

        private readonly List<Tabulator> tabStops = new List<Tabulator>();
        private Tabulator dragged;
        private bool draggingStd;
        private double tabStopStdSize;

        public UserControlTabStopRuler()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            LinesDistance = 28.346456692913385;
            LinesInBetween = 3;
            MeasureString = "cm";
        }

        /// <summary>Pixels of one unit.</summary>
        public double LinesDistance { get; set; }

        /// <summary>Ticks between two numbered lines.</summary>
        public int LinesInBetween { get; set; }

        /// <summary>The unit's name.</summary>
        public string MeasureString { get; set; }

        public RulerStyle RulerStyle { get; set; }

        /// <summary>The standard tab width in pixels (0: none).</summary>
        public double TabStopStdSize
        {
            get { return tabStopStdSize; }
            set
            {
                tabStopStdSize = value;
                Invalidate();
            }
        }

        /// <summary>Adds the tab stop, or moves the one at its position to its adjustment.</summary>
        public void SetTabStop(Tabulator tabStop)
        {
            tabStops.RemoveAll(t => Math.Abs(t.Position - tabStop.Position) < 0.5);
            tabStops.Add(tabStop);
            Invalidate();
        }

        public void RemoveTabStop(float position)
        {
            tabStops.RemoveAll(t => Math.Abs(t.Position - position) < 0.5);
            Invalidate();
        }

        public void RemoveAllTabStops()
        {
            tabStops.Clear();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragged = tabStops.Find(t => Math.Abs(t.Position - e.X) <= 4);
            draggingStd = dragged == null && tabStopStdSize > 0 && Math.Abs(tabStopStdSize - e.X) <= 4;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragged != null)
            {
                Tabulator item = dragged;
                dragged = null;
                // Dropped off the ruler: the tab stop is removed (new position -1).
                double newPosition = ClientRectangle.Contains(e.Location) ? Math.Max(0, e.X) : -1;
                TabStopChanged?.Invoke(item, newPosition, item.Adjust);
            }
            else if (draggingStd)
            {
                draggingStd = false;
                TabStopStdChanged?.Invoke(Math.Max(0, e.X));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int baseLine = RulerStyle == RulerStyle.WithTicks_In_UnderHalf_Out_Top ? Height - 1 : Height / 2;
            using (Pen pen = new Pen(ForeColor))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.DrawLine(pen, 0, baseLine, Width, baseLine);
                double step = LinesDistance / (LinesInBetween + 1);
                for (int i = 0; step > 0 && i * step < Width; i++)
                {
                    int x = (int)(i * step);
                    bool numbered = i % (LinesInBetween + 1) == 0;
                    bool half = LinesInBetween % 2 == 1 && i % (LinesInBetween + 1) == (LinesInBetween + 1) / 2;
                    int length = numbered ? Height / 3 : half ? Height / 4 : Height / 6;
                    g.DrawLine(pen, x, baseLine - length, x, baseLine);
                    if (numbered && i > 0)
                        g.DrawString((i / (LinesInBetween + 1)).ToString(), utilUI.Fonts.SmallFont, brush, x - 4, 0);
                }
                foreach (Tabulator tab in tabStops)
                    g.FillPolygon(brush, new[] { new Point((int)tab.Position - 3, baseLine), new Point((int)tab.Position + 3, baseLine), new Point((int)tab.Position, baseLine - 5) });
                if (tabStopStdSize > 0)
                    g.DrawLine(pen, (int)tabStopStdSize, baseLine - 3, (int)tabStopStdSize, baseLine);
            }
        }

        /// <summary>A tab stop: its position in pixels and how text aligns there.</summary>
        public class Tabulator
        {
            public Tabulator(double position, Adjustment adjust)
            {
                Position = position;
                Adjust = adjust;
            }

            public double Position { get; set; }
            public Adjustment Adjust { get; set; }
        }
    }
}
