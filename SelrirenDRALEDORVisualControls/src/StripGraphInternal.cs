using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

namespace Selriren.DRALEDOR.VisualControls
{
    /// <summary>
    /// Rolling strip chart. Each line keeps timeExtent / timeInterval + 1 samples in a fixed array
    /// that is written round-robin at currentDataPoint. A vertical marker is drawn at the newest
    /// sample. There are up to six lines.
    /// </summary>
    public class StripGraphInternal : UserControl
    {

        #region Variables
        // We want to control the representation of the data on the x and y axes.
        // the x axis is time
        int timeInterval = 100;  // interval for data points in ms
        int timeExtent = 10000; // extent of time axis in ms

        // y axis
        float minYValueInternal = 0;
        float maxYValueInternal = 100;
        float tickIntervalYInternal = 10;

        // numberOfLines is the number of lines to draw on a single graph, provided
        // data is available.
        int numberOfLines = 4;
        
        // pixelsPerInterval is the number of pixels in the x direction corresponding
        // to a time interval.
        float pixelsPerInterval;  // calculated

        // minObserved and maxObserved are the minimum and maximum values 
        // of data that have been sent to the graph.  They are
        // used to decide when the min/max values have changed.
        float minObserved;
        float maxObserved;

        /// <summary>
        /// Extremes seen since the write position last wrapped to 0. They start at the 999999 /
        /// -999999 sentinels so that the first value replaces both.
        /// </summary>
        float minObservedCurrent;
        float maxObservedCurrent;

        // the MinMaxChanged event is generated when either the minimum
        // or maximum value changes.
        public event EventHandler MinMaxChanged;

        public float MaxObserved
        {
            get { return maxObserved; }
        }

        public float MinObserved
        {
            get { return minObserved; }
        }


        // data1 has the last timeExtent worth of observations for each line
        float[][] data1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region Construction (including InitializeComponent)
        
        public  StripGraphInternal()
        {
            // Six slots whatever numberOfLines is, matching the cap in NumberOfLines and the six
            // pens.
            data1 = new float[6][];
            pointData1 = new Point[6][];

            // until we can have the gui window evaluate the yValue of data that
            // has been set to this graph before the first Paint event occurs, we
            // will have to wait until we actually have valid data with which to
            // establish the pens.
            linePens = new Pen[6];
            linePens[0] = new Pen(Color.Blue, 2.0f);
            linePens[1] = new Pen(Color.Green, 2.0f);
            linePens[2] = new Pen(Color.Yellow, 2.0f);
            linePens[3] = new Pen(Color.Purple, 2.0f);
            linePens[4] = new Pen(Color.Tomato, 2.0f);
            linePens[5] = new Pen(Color.SlateGray, 2.0f);
            InitializeComponent();
            // Arrays and spacing are sized here from the current Width; Resize recomputes the
            // spacing when the width changes.
            ReLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StripGraphInternal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.DoubleBuffered = true;
            this.Name = "StripGraphInternal";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.StripGraphInternal_Paint);
            this.Resize += new System.EventHandler(this.StripGraphInternal_Resize);
            
            this.ResumeLayout(false);

        }

        
#endregion

        #region Private and Protected Methods

        /// <summary>
        /// CalcX
        /// Given an x value, return the absolute x pixel spacing.
        /// Usually this passed value is a  datapoint.
        /// 
        /// Note the description of the strip graph in MakeDataArrays().
        /// </summary>
        /// <param name="dataPoint">The number of the value in the array 
        /// (also number of times plotted)</param>
        /// <returns>Absolute coordinates on the x axis corresponding to the 
        /// provided dataPoint</returns>
        private int CalcX(int dataPoint)
        {
            // Truncates toward zero. Example: at 5 px per interval, point 20 lands at x = 100 and
            // the last of 101 points at x = 500, the right edge.
            return (int)(dataPoint * pixelsPerInterval);
        }


        /// <summary>
        /// CalcY
        /// Given a Y value, return the absolute y pixel spacing.
        /// 
        /// Calculates the Y-axis location of a given data point.
        /// </summary>
        /// <param name="dataValue"></param>
        /// <returns></returns>
        private int CalcY(float dataValue)
        {
            // Values at or beyond the range pin to the bottom (Height) or top (0) edge, since
            // screen Y grows downward. Example: range 0..100 on a 200 px control maps 25 to 200 -
            // 50 = 150.
            if ( dataValue <= minYValueInternal )
                 return Height;
            if ( dataValue >= maxYValueInternal )
                return 0;

            return Height - (int)(Height*(dataValue - minYValueInternal)/
                (float)(maxYValueInternal - minYValueInternal)); 

            
        }

        /// <summary>
        /// Guards data1, pointData1 and currentDataPoint between the writers and Paint/Resize. A
        /// Mutex belongs to the thread that acquired it, so each ReleaseMutex must run on the
        /// thread that waited.
        /// </summary>
        Mutex mutexData = new Mutex();


        /// <summary>
        /// Clear()  
        /// 
        /// Clear the existing data, typically to change to a new observation type.
        /// </summary>
        public void Clear()
        {
            mutexData.WaitOne();
            currentDataPoint = 0;
            // Sentinels so that the next value replaces both extremes.
            minObserved = 999999;
            maxObserved = -999999;
            minObservedCurrent = 999999;
            maxObservedCurrent = -999999;
            for (int i = 0; i < data1.Length; i++)
            {
                data1[i] = null;
            }
            // With every data1 entry null, MakeDataArrays refills the first numberOfLines lines
            // with padding only. Lines beyond that stay null until NumberOfLines is raised.
            MakeDataArrays();
            mutexData.ReleaseMutex();
        }


        /// <summary>
        /// SetDataPoint(dataset, dataPoint, dataValue)
        /// 
        /// Changes a specific data point in the dataset data.
        /// </summary>
        /// <param name="dataset">The plotted line (0-5)</param>
        /// <param name="dataPoint">The point on the temporal axis</param>
        /// <param name="dataValue">The Y value of the data</param>
        public void SetDataPoint(int dataset, int dataPoint, float dataValue)
        {
            // set the data point and the associated pixel point for display
            // array1 covers the last range of time observations

            try
            {
                // Overwrites a slot at a caller-chosen index without moving the write position or
                // requesting a repaint. An out-of-range dataset or dataPoint throws, and the empty
                // catch discards it, though CheckDataValue has already run.
                if (mutexData.WaitOne())
                {
                    try
                    {
                        CheckDataValue(dataValue);
                        data1[dataset][dataPoint] = dataValue;
                        // This allows us to make real y values correspond to the screen.
                        pointData1[dataset][dataPoint].Y = CalcY(dataValue);

                        // The x value is simply calculated from the array index,
                        // scaled to the width of the control.
                        pointData1[dataset][dataPoint].X = CalcX(dataPoint);

                    }
                    finally
                    {
                        mutexData.ReleaseMutex();
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// The per-sweep extremes are always updated. The reported extremes change only when a
        /// value falls outside them, and MinMaxChanged is raised only in that widening case.
        /// Callers hold mutexData, so handlers run with it held and on the caller's thread.
        /// </summary>
        private void CheckDataValue(float dataValue)
        {
            if (dataValue < minObservedCurrent)
                minObservedCurrent = dataValue;
            if (dataValue > maxObservedCurrent)
                maxObservedCurrent = dataValue;
            if (dataValue < minObserved || dataValue > maxObserved)
            {
                if (dataValue < minObserved)
                    minObserved = dataValue;
                if (dataValue > maxObserved)
                    maxObserved = dataValue;
                if (MinMaxChanged != null)
                    MinMaxChanged(this, null);
            }
        }


        /// <summary>
        /// This is one write position shared by every line. Each AddDataPoint call advances it
        /// whatever the dataset. So feeding two lines alternately puts their values at different
        /// indices and uses two slots per pair of samples.
        /// </summary>
        private int currentDataPoint = 0;

        /// <summary>
        ///AddDataPoint
        /// Add a data point to one of the strip graph datasets
        /// </summary>
        /// <param name="dataset"></param>
        /// <param name="dataValue"></param>
        /// <returns></returns>
        public int AddDataPoint(int dataset, float dataValue)
        {
            // append a point to the graph line now
            mutexData.WaitOne();
            try
            {
                CheckDataValue(dataValue);

                // The index the value was stored at, captured before the write position advances.
                int dp = currentDataPoint;
                // set the data point and the associated pixel point for display
                data1[dataset][currentDataPoint] = dataValue;
                this.pointData1[dataset][currentDataPoint].Y = CalcY(dataValue);
                this.pointData1[dataset][currentDataPoint].X = CalcX(currentDataPoint);

                currentDataPoint++;
                if (currentDataPoint==1)
                {
                    Invalidate();
                }
                else if (currentDataPoint >= data1[dataset].Length)
                {
                    // The end of the array has been reached, so writing restarts at index 0 and
                    // overwrites the oldest values. With the default 10000 ms extent and 100 ms
                    // interval the array has 101 slots, so index 100 is followed by 0.
                    currentDataPoint = 0;

                    // Promote the extremes gathered during the sweep just finished, so the reported
                    // range covers only the last full sweep and can shrink. MinMaxChanged is raised
                    // here even when the values are unchanged.
                    minObserved = minObservedCurrent;
                    maxObserved = maxObservedCurrent;
                    minObservedCurrent = 999999;
                    maxObservedCurrent = -999999;
                    if (MinMaxChanged != null)
                        MinMaxChanged(this, null);
                    Invalidate();
                }
                else
                {
                    Invalidate();
                }
                return dp;
            }
            finally
            {
                mutexData.ReleaseMutex();
            }
        }

        /// <summary>
        /// ReLayout()
        /// 
        /// Generally called to regenerate and recalulate the graphics environment and force a redraw
        /// </summary>
        public void ReLayout()
        {
            // get new data arrays
            MakeDataArrays();

            // force a repaint
            Invalidate();
        }

        /// <summary>
        /// Indices 0 to 5 have pens and larger ones get black; a negative index throws.
        /// </summary>
        public Color GetLineColor(int lineNumber)
        {
            if (lineNumber < 6) return linePens[lineNumber].Color;
            return Color.Black;
        }

        #endregion



        #region accessors (get/set)

        /// <summary>
        /// Time interval
        /// 
        /// The rate at which the actual data lines are sampled - divisions
        /// along the x axis or the time axis
        /// 
        /// Setting causes ReLayout()
        /// </summary>
        public int TimeInterval
        {
            get
            {
                return timeInterval;
                
            }
            set
            {
                // Also lifts timeExtent to at least 1000 ms, the same floor TimeExtent uses.
                // Intervals below 10 ms are raised to 10. Example: extent 10000 at 10 ms gives
                // 1001 points per line.
                if (timeExtent < 1000)
                {
                    timeExtent = 1000;
                }

                if (value < 10)
                {
                    timeInterval = 10;
                }
                else
                    timeInterval = value;
                
                ReLayout();
            }
        }


        /// <summary>
        /// Time Extent
        /// 
        /// Considerations: This property should work OK to extend the x-axis length backwards temporally
        /// (toward the longer past).  For the current version, we do not care to implement the much
        /// more complex feature of allowing us to extend the axis temporally into the future.
        /// </summary>
        public int TimeExtent
        {
            get
            {
                return timeExtent;
            }
            set
            {
                // Floor of 1000 ms. ReLayout then resizes every line's arrays, keeping data as
                // MakeDataArrays describes.
                if (value < 1000)
                {
                    timeExtent = 1000;
                }
                else
                    timeExtent = value;
                ReLayout();
            }
        }

        /// <summary>
        /// Lines two-dimensional points onscreen
        /// </summary>
        /// <param name="data"></param>
        /// <param name="points"></param>
        private void CalcPoints(ref float[] data, ref Point[] points)
        {
            // If a data value is above the max y value of the strip graph, it is put
            // on the display at y = 0 - the top of the display.
            //
            // If a data value is below the min Y value of the graph it is displayed at
            // y = height of the graph - at the bottom of the display.
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] >= maxYValueInternal)
                {
                    points[i].Y = 0;
                }
                else if (data[i] <= minYValueInternal)
                {
                    points[i].Y = Height;
                }
                else
                {
                    points[i].Y = CalcY(data[i]);
                }
                points[i].X = CalcX(i);
            }
            
        }

        /// <summary>
        /// MakeDataArrays()
        /// 
        /// Allocate the arrays that hold the xy data
        /// 
        /// For a strip graph, space is allocated for time / sample interval
        /// data points.  Existing data is kept where it fits, and the remaining
        /// points are filled with a constant out-of-range value.  Note the following layout scheme:
        /// 
        /// If we use a min bound of 0 on the x axis, a length of W,
        /// a sample interval of 100 ms, and a "shelf life" or time extent of 2 seconds,
        /// we need approximately 21 datapoints.  If time = 0 has two data points at 0 (displayed on
        /// the Y axis) time = 0.1 seconds has two data points at W/10, and data at T=2 seconds is
        /// plotted two data points on the screen: W/20 and W/10.
        /// </summary>
        private void MakeDataArrays()
        {

            try
            {
                if (mutexData.WaitOne())
                {
                    int dataPoints;
                    int i;
                    if (timeInterval > 0)
                    {
                        // data points = time extent / interval
                        dataPoints = timeExtent / timeInterval + 1;
                        // number of pixels that correspond to measurement interval
                        // Number of pixels in width / data points -1
                        pixelsPerInterval = (Width) / (float)(dataPoints - 1);

                        // Points spread across the full width: 101 points on a 500 px control give
                        // 5 px per interval. Only the first numberOfLines arrays are rebuilt; the
                        // others keep whatever they held, possibly null.
                        for (int j = 0; j < numberOfLines; j++)
                        {
                            // dataset number j

                            // array of temporary data points
                            float[] temp = new float[dataPoints];

                            // points to plot
                            Point[] points = new Point[dataPoints];

                            Console.WriteLine("Creating graph data points. points={0}, pxPer={1}", dataPoints, pixelsPerInterval);

                            // load points (previous data available)
                            if (data1[j] == null)
                            {
                                i = 0; // no old data
                            }
                            else if (data1[j].Length > dataPoints)
                            {
                                // the old data is greater than what is needed
                                for (i = 0; i < dataPoints; i++)
                                {
                                    // Shrinking keeps the last dataPoints entries of the old
                                    // array. Example: going from 101 slots to 51 copies old
                                    // indices 50..100 into 0..50.
                                    temp[i] = data1[j][i + (data1[j].Length - dataPoints)];
                                }
                            }
                            else
                            {
                                // the old data is fewer than what is needed
                                for (i = 0; i < data1[j].Length; i++)
                                {
                                    temp[i] = data1[j][i];
                                }
                            }

                            // Initialize with bad data
                            while (i < dataPoints)
                            {
                                // Padding value for slots with no data. CalcPoints puts it on the
                                // bottom edge unless MinYValue is at or below it.
                                temp[i] = -999999;
                                i++;
                            }
                            CalcPoints(ref temp, ref points);

                            // save the arrays
                            data1[j] = temp;
                            pointData1[j] = points;
                        }
                    }
                    else
                    {
                        dataPoints = 0;
                        pixelsPerInterval = 1f;
                    }
                    
                    // synch current data point to array size on any change
                    if (currentDataPoint >= dataPoints)
                        currentDataPoint = 0;
                     mutexData.ReleaseMutex();

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Y axis Tick interval
        /// 
        /// The spacing between the grid lines drawn along the Y axis.
        /// Setting causes ReLayout()
        /// </summary>
        public float TickIntervalY
        {
            get
            {
                return tickIntervalYInternal;
            }
            set
            {
                tickIntervalYInternal = value;

                // changes the layout of the data points within the graph space - and forces
                // a repaint.
                ReLayout();
            }
        }


        /// <summary>
        /// SetDataRange()
        /// 
        ///
        /// Sets number of ticks on the Y axis and max value, among
        /// other things.
        /// </summary>
        /// <param name="minValue">Lowest value to be displayed on the Y axis</param>
        /// <param name="maxValue">Highest value to be displayed on the Y axis</param>
        /// <param name="interval">the scale intervals on the Y axis.</param>
        public void SetDataRange(float minValue, float maxValue, float interval)
        {
            // Sets all three before a single ReLayout instead of one per property setter. Existing
            // values are rescaled to the new range.
            minYValueInternal = minValue;
            maxYValueInternal = maxValue;
            tickIntervalYInternal = interval;
            ReLayout();
        }



        /// <summary>
        /// MinYValue
        /// 
        /// Lower bound for the y (interval) axis.
        /// 
        /// When this value is set, it calls ReLayout, which recalculates the points on the
        /// graph and forces a repaint.
        /// </summary>
        public float MinYValue
        {
            get { return minYValueInternal; }
            set
            {
                minYValueInternal = value;
                ReLayout();
            }
        }


        /// <summary>
        /// MaxYValue
        /// 
        /// Upper bound for the y (interval) axis
        /// 
        /// When this value is set, it calls ReLayout, which recalculates the points on the
        /// graph and forces a repaint.
        /// </summary>
        public float MaxYValue
        {
            get { return maxYValueInternal; }
            set
            {
                maxYValueInternal = value;
                ReLayout();
            }
        }
        #endregion


        #region Properties

        /// <summary>   
        /// datapoints (screen) corresponding to the data array
        /// </summary>
        private Point[][] pointData1;


        /// <summary>
        /// NumberOfLines
        /// 
        /// This property controls the number of lines that will be drawn.
        /// Many current classes use this control to plot two sets of data on the same graph,
        /// but up to 6 can be plotted.
        /// </summary>
        public int NumberOfLines
        {
            get {return numberOfLines;}
            set
            {
                // Zero and negative values are ignored, and values above 6 are capped. Arrays are
                // allocated for newly enabled lines, but no repaint is requested.
                if (value > 0)
                 {
                     if (value <= 6)
                     {
                         numberOfLines = value;
                     }
                     else
                         numberOfLines = 6;
                     MakeDataArrays();
                 }
            }
        }

        /// <summary>
        /// pens for the lines on a graph, each line drawn in a different color.
        /// Six pens are allocated, one for each possible line.
        /// </summary>
        private Pen[] linePens;
        

        #endregion

        #region Event handling

        /// <summary>
        /// StripGraphInternal_Paint
        /// 
        /// Event handler for drawing the grid lines, the data lines and the
        /// marker at the most recent data point.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StripGraphInternal_Paint(object sender, PaintEventArgs e)
        {
            if (mutexData != null)
            {
                // Draw the Y-axis Horizontal Tick Lines for the Vert Tick Intervals.
                Pen gridPen = new Pen(Color.Black, 1.0f);
                Pen center = new Pen(Color.LightBlue,1.0f);
                // Example: range 0..100 with interval 10 gives 10 bands, and on a 200 px control
                // the 9 inner lines sit 20 px apart. A range smaller than the interval gives no
                // inner lines.
                int vertTickCount = (int)((maxYValueInternal - minYValueInternal) / tickIntervalYInternal);
                int vertTickSpacing = vertTickCount != 0 ? Height/vertTickCount : Height;
                // Starts at 1 and stops before vertTickCount so no grid line lands on the top or
                // bottom edge. Because the spacing is an integer, the bands need not fill the
                // height exactly.
                for(int k = 1; k < vertTickCount; k++)
                {
                    int y = Height - vertTickSpacing* k;
                    e.Graphics.DrawLine(gridPen, 0, y, Width, y);
                }


                // Draw the data lines and a light blue line at the most recent data point
                try
                {
                    if (mutexData.WaitOne())
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        for (int k = 0; k < numberOfLines; k++)
                        {
                            // Graphics.DrawLines needs at least two points, so shorter or
                            // unallocated lines are skipped.
                            if ((pointData1[k] != null) && (pointData1[k].Length > 1))
                            {
                                e.Graphics.DrawLines(linePens[k], pointData1[k]);
                            }
                        }
                        // The marker sits on the last written index. Right after a wrap
                        // currentDataPoint is 0, so no marker is drawn until the next point
                        // arrives.
                        if (currentDataPoint > 0)
                        {
                            e.Graphics.DrawLine(center, CalcX(currentDataPoint - 1), 0, CalcX(currentDataPoint - 1), Height);
                        }
                        mutexData.ReleaseMutex();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// StripGraphInternal_Resize(sender,e)
        /// 
        /// Handler event for resizing the form.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        private void StripGraphInternal_Resize(object sender, System.EventArgs e)
        {
            if (mutexData != null && data1 != null && pointData1 != null)
            {
                // We must preserve existing data, and this requires mutual
                // exclusion.
                try
                {
                    if (mutexData.WaitOne())
                    {
                        // Calculate both the new Horizontal and Vertical Tick Spacing.
                        pixelsPerInterval = Width/(float)(data1[0].Length-1);
                        int vertTickCount = (int)((maxYValueInternal - minYValueInternal) / tickIntervalYInternal);
                        int vertTickSpacing = vertTickCount != 0 ? Height/vertTickCount : Height;
                        Console.WriteLine("x grid pxPerTick={0}, Width={1}, numTicks={2}", pixelsPerInterval, Width, data1[0].Length);

                        // calc points for each data line
                        for (int i = 0; i < numberOfLines; i++)
                        {
                            // Only screen positions are recomputed; the stored values are kept.
                            CalcPoints(ref data1[i], ref pointData1[i]);
                        }
                        Invalidate();
                        mutexData.ReleaseMutex();
                    }
                }
                catch
                {
                    Console.WriteLine("StripGraphInternal_Resize did not obtain mutex resource");
                }
            }
        }
        #endregion
    }
}
