/*
 * Paints a bar or pie chart of integer channel values as a Windows Forms user control, and can
 * also render the same chart into an image file. Property setters store into private fields and
 * call Invalidate, so the Paint handler runs PaintChart. PaintChart records the target bounds in
 * drawRectangle, clears and patterns the background, then hands off by Type to DrawHorizontal,
 * DrawVertical or DrawPie. Those methods lay out one rectangle or slice per channel and draw its
 * shape through DrawBar or DrawPieSegment, then its text through DrawCaptions and, for bars,
 * DrawValues. CurrentChannel and CurrentColor are shared counters that PaintChart resets and that
 * advance as elements are drawn, so captions, values and fill colors follow drawing order.
 */
using System;using System.Drawing;using System.Drawing.Imaging;using System.Drawing.Drawing2D;
using System.Collections;using System.ComponentModel;using System.Windows.Forms;
namespace DorleTix{
    /// <summary>
    /// Chooses which routine PaintChart dispatches to. The values are powers of two, but the code
    /// only ever compares them one at a time in switches and equality tests, never as combined
    /// flags.
    /// </summary>
    public enum ChartType{
        PieChart=1,
        VerticalChart=2,
        HorizontalChart=4,
    }
    /// <summary>
    /// Bar charts use this to shrink each bar to 4/5, 2/3 or 1/2 of its band; pie charts turn it
    /// into a gap of 3, 5 or 9 units.
    /// </summary>
    public enum ChartSpace{
        NoSpace=1,
        Small=2,
        Medium=4,
        Large=8
    }
    /// <summary>
    /// Read by GetCurrentBrush on each element to decide between one color, a two-color gradient,
    /// an alternation of the main and secondary colors, or a walk through the Colors array.
    /// </summary>
    public enum ChartFill{
        Solid=1,
        Gradient=2,
        DifferentColors=4,
        DifferentGradients=8,
        ColorsArray=16,
        ColorsArrayGradient=32
    }
    /// <summary>
    /// For bars, Inside places captions and values over the bar and Outside places them in the
    /// margins. For pies, Outside pushes the caption zone past the rim and boxes the label.
    /// </summary>
    public enum DisplayCaptions{
        Inside=1,
        Outside=2
    }
    /// <summary>
    /// GetCurrentBrush turns this into a gradient angle. Parallel runs along a bar's length, and
    /// Perpendicular turns it by 90 degrees.
    /// </summary>
    public enum GradientDirection{
        Parallel=1,
        Perpendicular=2
    }
    [ToolboxBitmapAttribute(typeof(DorleTix),"adsschar.bmp")]
    public class DorleTix : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// One value per channel. The array can be longer than fNumberOfChannels, and only the
        /// leading fNumberOfChannels entries are drawn.
        /// </summary>
        private int[] fValues;
        /// <summary>
        /// Cycled through in order by the ColorsArray fill modes, wrapping back to the first entry
        /// after the last.
        /// </summary>
        private Color[] fColors;
        /// <summary>
        /// Indexed by CurrentChannel; a channel whose index is past the end of this array gets no
        /// caption.
        /// </summary>
        private string[] fChannelCaptions;
        /// <summary>
        /// Number of bars drawn 1 pixel apart before the layout steps a whole band to start the
        /// next group. A value of 1 gives evenly spaced bars.
        /// </summary>
        private int fGroupSize=1;
        private static int DefaultNumberOfChannels=5;
        /// <summary>
        /// How many leading entries of fValues are drawn. PaintChart and the draw routines lower it
        /// to fValues.Length when it is larger.
        /// </summary>
        private int fNumberOfChannels=DefaultNumberOfChannels;
        private ChartType fType=ChartType.HorizontalChart;
        private DisplayCaptions fDisplayCaptionsType=DisplayCaptions.Inside;
        private ChartSpace fSpacing=ChartSpace.Small;
        /// <summary>
        /// TopMargin and LeftMargin are kept clear on both opposite sides. Bar lengths and pie size
        /// are derived from the bounds minus twice each margin.
        /// </summary>
        private int fTopMargin=50;
        private int fLeftMargin=50;
        private Color fchartMainColor=Color.DeepSkyBlue;
        private Color fchartSecondaryColor=Color.RoyalBlue;
        private bool fOutline=true;
        private ChartFill fFill=ChartFill.Gradient;
        private bool fDropsShadow=true;
        private Color fShadowColor=Color.Black;
        /// <summary>
        /// Percentage from 0 to 100, turned into an alpha from 0 to 250 when shadows are drawn.
        /// </summary>
        private int fShadowOpacity=50;
        /// <summary>
        /// Shadows are offset this many pixels right and up from the shape. A negative value moves
        /// them left and down.
        /// </summary>
        private int fShadowDistance=2;
        private StringAlignment fCaptionsAlignment=StringAlignment.Center;
        private bool fShowValues=true;
        private bool fShowCaptions=true;
        private string fValuesUnits="%";
        private GradientDirection fFillGradientDirection=GradientDirection.Parallel;
        /// <summary>
        /// Bounds of the current paint target, set by PaintChart and read by every draw routine.
        /// This lets the same layout serve both the control and a saved bitmap.
        /// </summary>
        private Rectangle drawRectangle;
        /// <summary>
        /// Fill-cycle position used by GetCurrentBrush: a toggle for the alternating modes and an
        /// index into Colors for the array modes. It is reset at the start of each paint.
        /// </summary>
        private int CurrentColor=0;
        /// <summary>
        /// Index of the element being drawn. DrawCaptions and DrawValues read it to pick their
        /// text, and the draw loops advance it only after both have run.
        /// </summary>
        private int CurrentChannel=0;
        private System.ComponentModel.Container components = null;
        public DorleTix()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint has the control draw everything, background
            // included, in its Paint handler. DoubleBuffer composes the frame off-screen before it
            // is shown.
            SetStyle(ControlStyles.AllPaintingInWmPaint|
                     ControlStyles.UserMouse|
                     ControlStyles.UserPaint|  
                     ControlStyles.DoubleBuffer,true);
            // Starts with five channels valued 10, 20, 30, 40 and 50, captioned with their indices
            // and colored RoyalBlue, so the control shows a chart before any data is set.
            fValues=new int[DefaultNumberOfChannels];
            fChannelCaptions=new string[DefaultNumberOfChannels];
            fColors=new Color[DefaultNumberOfChannels];
            for(int i=0;i<DefaultNumberOfChannels;i++)
            {
                fChannelCaptions[i]="Channel "+i.ToString();
                fValues[i]=10*(i+1);
                fColors[i]=Color.RoyalBlue;
            }
        }
        [CategoryAttribute("Chart Data"),
        DescriptionAttribute("Number of Values in Chart Channel.")
        ] 
        public int GroupSize
        {
            get
            {
                return fGroupSize;
            }
            set
            {
                // Accepts only 1 up to one less than the channel count; with five channels that is
                // 1 to 4. Anything else throws before Invalidate, leaving the old size in place.
                if(value>0 && value<fNumberOfChannels)
                                        fGroupSize=value;
                else 
                    throw(new Exception("Invalid Value."));
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Data"),
        DescriptionAttribute("Number of Chart Channels.")
        ] 
        public int NumberOfChannels
        {
            get
            {
                return fNumberOfChannels;
            }
            set
            {
                fNumberOfChannels=value;
                // A count larger than the values array allocates a larger array, copies the old
                // values and leaves the new entries at 0. A smaller count keeps the array and only
                // limits how many entries are drawn.
                if(fNumberOfChannels>fValues.Length)
                {
                    int[] newValues=new int[value];string[] newCaptions=new string[value];
                    for (int i=0;i<Values.Length;i++)
                    {
                        newValues[i]=Values[i];
                        if(i<ChannelCaptions.Length)
                            newCaptions[i]=ChannelCaptions[i];
                    }
                    // Assigning through the Values property stores a clone of the grown array and
                    // schedules a repaint.
                    Values=newValues;
                }
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Data"),DescriptionAttribute("Data Values for Channels.")
        ]public int[] Values
        {
            get
            {
                // Every read schedules a repaint, including reads from this class's own code.
                // Because the internal array is returned, edits made through it show on that
                // repaint.
                Invalidate();
                return fValues;
            }
            set
            {
                // The stored array is a copy, so later changes to the caller's array do not reach
                // the chart. Calling Clone on a null value throws NullReferenceException.
                fValues=(int[])value.Clone();
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Fill"),
        DescriptionAttribute("Colors Array to Fill chart with different colors.")
        ] 
        public Color[] Colors
        {
            get{return fColors;}
            set
            {
                // Stores a copy of the given array. The getter returns the internal array without
                // scheduling a repaint.
                fColors=(Color[])value.Clone();
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("Captions for Channels.Strings Array")
        ]
        public string[] ChannelCaptions
        {
            get
            {
                return fChannelCaptions;
            }
            set
            {
                // Stores a copy; the captions are matched to channels by index.
                fChannelCaptions=(string[])value.Clone();
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Style"),
        DescriptionAttribute("Type of Chart.")
        ]
        public ChartType Type
        {
            get{return fType;}
            set
            {
                fType=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("Sets how to display Captions: Inside chart, Outside Chart.")
        ]
        public DisplayCaptions DisplayCaptionsType
        {
            get{return fDisplayCaptionsType;}
            set
            {
                fDisplayCaptionsType=value;
                // Switching to Outside captions on a horizontal chart whose left margin is under
                // 50 adds 50 pixels, so 20 becomes 70. This makes room for captions drawn to the
                // left of the bars.
                if(fDisplayCaptionsType==DisplayCaptions.Outside)
                    if(Type==ChartType.HorizontalChart && LeftMargin<50)LeftMargin+=50;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Style"),
        DescriptionAttribute("Spacing between elements of Chart.")
        ]
        public ChartSpace Spacing
        {
            get{return fSpacing;}
            set
            {
                fSpacing=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Style"),
        DescriptionAttribute("Top Margin for chart area.")
        ]
        public int TopMargin
        {
            get{return fTopMargin;}
            set
            {
                fTopMargin=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Style"),
        DescriptionAttribute("Left Margin for chart area.")
        ]
        public int LeftMargin
        {
            get{return fLeftMargin;}
            set
            {
                fLeftMargin=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Fill"),
        DescriptionAttribute("Fill Color for Solid and Gradients.")
        ]
        public Color MainColor
        {
            get{return fchartMainColor;}
            set
            {
                // A color equal to BackColor is ignored and the previous main color stays,
                // although a repaint is still requested.
                if(value!=BackColor)fchartMainColor=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Fill"),
        DescriptionAttribute("Secondary Color.")
        ]
        public Color SecondaryColor
        {
            get{return fchartSecondaryColor;}
            set
            {
                fchartSecondaryColor=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Style"),
        DescriptionAttribute("Outline chart elements with ForeColor.")
        ]
        public bool Outline
        {
            get{return fOutline;}
            set
            {
                fOutline=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Fill"),
        DescriptionAttribute("Fill Type.")
        ]
        public ChartFill Fill
        {
            get{return fFill;}
            set
            {
                fFill=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Shadows"),
        DescriptionAttribute("True, if Drops shadows.")
        ]
        public bool DropsShadow
        {
            get{return fDropsShadow;}
            set
            {
                fDropsShadow=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Shadows"),
        DescriptionAttribute("Color of Shadow.")
        ]
        public Color ShadowColor
        {
            get{return fShadowColor;}
            set
            {
                fShadowColor=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Shadows"),
        DescriptionAttribute("Shadow opacity 0-100.")
        ]
        public int ShadowOpacity
        {
            get{return fShadowOpacity;}
            set
            {
                // Like GroupSize, a value outside 0-100 throws and the old value stays.
                if(value<0 || value>100)
                    throw(new Exception("Invalid Value."));
                fShadowOpacity=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Shadows"),
        DescriptionAttribute("Shadow distance in Pixels.")
        ]
        public int ShadowDistance
        {
            get{return fShadowDistance;}
            set
            {
                // The shadow rectangle is moved right by this distance and up by the same amount.
                fShadowDistance=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("Aligment for Captions.")
        ]
        public StringAlignment CaptionsAlignment
        {
            get{return fCaptionsAlignment;}
            set
            {
                fCaptionsAlignment=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("True, to show numeric values for channel.")
        ]
        public bool ShowValues
        {
            get{return fShowValues;}
            set
            {
                fShowValues=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("True, to show captions for channel.")
        ]
        public bool ShowCaptions
        {
            get{return fShowCaptions;}
            set
            {
                fShowCaptions=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Captions"),
        DescriptionAttribute("String that appends to numeric value for channel.")
        ]
        public string ValuesUnits
        {
            get{return fValuesUnits;}
            set
            {
                // Appended directly after each drawn value with no separator. With "%", a value of
                // 40 reads 40%.
                fValuesUnits=value;
                Invalidate();
            }
        }
        [CategoryAttribute("Chart Fill"),
        DescriptionAttribute("Direction of Gradient.")
        ]
        public GradientDirection FillGradientDirection
        {
            get{return fFillGradientDirection;}
            set
            {
                fFillGradientDirection=value;
                Invalidate();
            }
        }
        private void DorleTix_TabIndexChanged(object sender, System.EventArgs e)
        {
        }
        private void DorleTix_SizeChanged(object sender, System.EventArgs e)
        {
            // Restarts the fill-color cycle and repaints at the new size.
            CurrentColor=0;
            Invalidate();
        }
        /// <summary>
        /// Returns a new brush for the next element and may advance CurrentColor. The caller
        /// disposes it.
        /// </summary>
        private Brush GetCurrentBrush(Rectangle r1)
        {    
            Brush b1=null;
            int angle=0;
            // Picks the gradient angle in degrees. Parallel gives 0 for horizontal bars, 90 for
            // vertical bars and 45 for pies; Perpendicular adds a quarter turn, giving 90, 0 and
            // 135.
            switch(Type)
            {
                case ChartType.HorizontalChart:
                    if(fFillGradientDirection==GradientDirection.Perpendicular)
                        angle=90;break;
                case ChartType.VerticalChart:
                    angle=90;
                    if(fFillGradientDirection==GradientDirection.Perpendicular)
                        angle=0;break;
                case ChartType.PieChart:
                    angle=45;
                    if(fFillGradientDirection==GradientDirection.Perpendicular)
                        angle=45+90;break;
            }
            // Gradient and Solid do not touch CurrentColor. The other modes read and change it, so
            // their output depends on how many brushes were requested earlier in the same paint.
            switch(fFill)
            {
                case ChartFill.Gradient:
                    b1=new LinearGradientBrush(r1,MainColor,SecondaryColor,
                        angle);break;
                case ChartFill.DifferentColors:
                    // CurrentColor alternates between 0 and 1 here. A call at 0 bumps it to 1 and
                    // leaves b1 null; the next call at 1 returns SecondaryColor and resets it to
                    // 0.
                    if(CurrentColor==1)
                    {
                        b1=new SolidBrush(SecondaryColor);
                        CurrentColor=0;
                    }
                    else
                        CurrentColor+=1;break;
                case ChartFill.DifferentGradients:
                    // Successive elements alternate gradient direction. The first, at 0, runs from
                    // secondary to main; the next runs from main to secondary.
                    if(CurrentColor==1)
                    {
                        b1=new LinearGradientBrush(r1,MainColor,SecondaryColor,
                            angle);
                        CurrentColor=0;
                    }
                    else
                    {
                        b1=new LinearGradientBrush(r1,SecondaryColor,MainColor,
                            angle);
                        CurrentColor=1;
                    }break;
                case ChartFill.ColorsArray:
                    Color c1=MainColor;
                    // CurrentColor indexes Colors and wraps to 0 once it passes the end. With
                    // three colors, elements 0 to 4 get entries 0, 1, 2, 0, 1, and an empty array
                    // gives MainColor.
                    if(CurrentColor<Colors.Length)
                    {
                        c1=Colors[CurrentColor];
                    }
                    else
                    {
                        CurrentColor=0;
                        if(CurrentColor<Colors.Length)
                        {
                            c1=Colors[CurrentColor];
                        }
                    }
                    b1=new SolidBrush(c1);
                    CurrentColor+=1;break;
                case ChartFill.ColorsArrayGradient:
                    Color c2=MainColor;
                    if(CurrentColor<Colors.Length)
                    {
                        c2=Colors[CurrentColor];
                    }
                    else
                    {
                        CurrentColor=0;
                        if(CurrentColor<Colors.Length)
                        {
                            c2=Colors[CurrentColor];
                        }
                    }
                    // Same walk through Colors as the solid case, but each element blends from its
                    // array color into MainColor.
                    b1=new LinearGradientBrush(r1,c2,MainColor,
                        angle);
                    CurrentColor+=1;break;
            }
            // Solid, and every other DifferentColors element, use MainColor.
            return b1??new SolidBrush(MainColor);
        }
        public void SaveToFile(string fileName,ImageFormat imageFormat,int width,int height)
        {
            // Renders into a new bitmap of exactly width by height and saves it in the requested
            // format. The bitmap and its Graphics are disposed when the block ends.
            using(Bitmap bitmap1=new Bitmap(width,height))
            using(Graphics g=Graphics.FromImage(bitmap1))
            {
                // The layout is computed from these bounds, so proportions follow the file size
                // and not the control size. drawRectangle keeps these bounds until the next paint.
                PaintChart(g,new Rectangle(0,0,width,height));
                bitmap1.Save(fileName,imageFormat);
            }
        }
        private void PaintChart(Graphics g1,Rectangle boundsRect)
        {
            // Saved for the draw routines, which take their sizes from this rectangle.
            drawRectangle=boundsRect;
            // This writes the field directly, so a count larger than the data stays lowered after
            // painting.
            if(fNumberOfChannels>fValues.Length)
                fNumberOfChannels=fValues.Length;
                g1.SmoothingMode=SmoothingMode.AntiAlias;
                // Restarting both counters makes each paint begin with the first fill color and
                // the first caption.
                CurrentColor=0;CurrentChannel=0;
                g1.FillRectangle(new SolidBrush(BackColor),drawRectangle);
                // A background image is stretched over the whole target over the BackColor fill.
                if(BackgroundImage!=null)
                    g1.DrawImage(BackgroundImage,drawRectangle,0,0,
                      BackgroundImage.Width,BackgroundImage.Height,
                      GraphicsUnit.Pixel);
                // Measures one copy of the repeated text, wrapping at 1000 pixels, to get the step
                // between tiles.
                SizeF textSize=g1.MeasureString("Demo ! Visit charts.example for more info. ",Font,
                    1000);
                // Tiles the text in rows and columns with a 5-pixel gap until the bounds are
                // covered.
                for(float yPos=0;yPos<drawRectangle.Height;
                    yPos+=textSize.Height+5)
                {
                    for(float xPos=0;xPos<drawRectangle.Width;
                        xPos+=textSize.Width+5)
                    {
                        // Each color channel is BackColor minus 20, wrapped by adding 255 when
                        // negative. For example, 200 gives 180, 10 gives 245, and a black
                        // background gives text of (235, 235, 235).
                        int r1=BackColor.R-20;
                        int gr1=BackColor.G-20;
                        int b1=BackColor.B-20;
                        if(r1<0)r1=255+r1;
                        if(gr1<0)gr1=255+gr1;
                        if(b1<0)b1=255+b1;
                        Color c1=Color.FromArgb(r1,gr1,b1);
                        g1.DrawString("Demo ! Visit charts.example for more info. ",Font,
                            new SolidBrush(c1),xPos,yPos);
                    }
                }
                // A Type value outside the three named cases leaves only the background drawn.
                switch(fType)
                {
                    case ChartType.HorizontalChart:DrawHorizontal(g1);break;
                    case ChartType.VerticalChart:DrawVertical(g1);break;
                    case ChartType.PieChart:DrawPie(g1);break;
                }
        }
        private void DorleTix_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The whole control from its top-left corner is the chart area.
            PaintChart(e.Graphics,new Rectangle(0,0,Width,Height));
        }
        /// <summary>
        /// Horizontal bars start at LeftMargin and grow rightwards. They are stacked from the
        /// bottom of the area upwards in channel order.
        /// </summary>
        private void DrawHorizontal(Graphics g1)
        {
            // Lowering the count through the property also calls Invalidate.
            if(NumberOfChannels>fValues.Length)
                NumberOfChannels=fValues.Length;
            // The maximum is taken over the whole values array, not only the drawn channels.
            // Starting at 0 means negative values never raise it.
            double maxValue=0;
            foreach(int z in fValues)
            {
                if(maxValue<z)
                    maxValue=z;
            }
            // Each channel gets an equal band of the height left after both margins. Height 256
            // with margin 50 and five channels gives (256-100)/5 = 31.
            int bandHeight=(drawRectangle.Height-TopMargin*2)/
                NumberOfChannels;
            int barHeight=bandHeight;
            // The bar thickness is computed from the band. With a band of 31, Small gives 31-31/5
            // = 25, Medium 31-10 = 21 and Large 31-15 = 16.
            switch(Spacing)
            {
                case ChartSpace.NoSpace:
                    break;
                case ChartSpace.Small:
                    barHeight=bandHeight-barHeight/5;break;
                case ChartSpace.Medium:
                    barHeight=bandHeight-barHeight/3;break;
                case ChartSpace.Large:
                    barHeight=bandHeight-barHeight/2;break;
            }
            //------------------Groups
            int nGroups=(GroupSize-1)*NumberOfChannels/GroupSize;
            // With GroupSize above 1, spare space is spread back into each band and bar. For
            // example, GroupSize 2, five channels and a 31/25 band gives nGroups (1*5)/2 = 2 and a
            // gap of (31-25-2)*2/6 ≈ 1.3, rounded to 1, so bars become 26 and bands 32.
            double groupGap=(Convert.ToDouble(bandHeight)-
                Convert.ToDouble(barHeight)-2)*Convert.ToDouble(nGroups);
            groupGap/=(NumberOfChannels+1);
            barHeight+=Convert.ToInt32(groupGap);
            bandHeight+=Convert.ToInt32(groupGap);

            int currentBar=0;
            // yPos is measured up from the bottom edge. The first bar's top sits at
            // Height-(bandHeight+TopMargin), so with the numbers above it is 256-81 = 175.
            int yPos=bandHeight+TopMargin;
            for(int c=0;c<NumberOfChannels;c++)
            {
                // Lengths are scaled so the largest value spans the drawable width. If no value is
                // above 0, maxValue is 0 and every bar has no length.
                double width=maxValue==0?0:(drawRectangle.Width-LeftMargin*2)*fValues[c]/maxValue;
                // The rectangle uses the current yPos before it advances, so channel 0 is the
                // lowest bar.
                Rectangle r=new Rectangle(LeftMargin,
                    (drawRectangle.Height-yPos),
                    Convert.ToInt32(width),barHeight);
                currentBar++;
                // After GroupSize bars the next one moves a whole band up. Inside a group it moves
                // only the bar thickness plus 1, so grouped bars sit 1 pixel apart.
                if(currentBar==GroupSize)
                {
                    yPos+=bandHeight;
                    currentBar=0;
                }
                else
                    yPos+=barHeight+1;
                // The caption is drawn before the value and its rectangle is passed on, so
                // DrawValues can skip a value that would overlap it.
                DrawBar(g1,r);
                RectangleF captionRect=DrawCaptions(g1,r);
                DrawValues(g1,r,captionRect);
                CurrentChannel++;
            }
        }
        /// <summary>
        /// Draws the caption for CurrentChannel, positioned from rect according to Type and
        /// DisplayCaptionsType. It returns the rectangle used, or a 1 by 1 rectangle at the origin
        /// when nothing was placed.
        /// </summary>
        private RectangleF DrawCaptions(Graphics g,Rectangle rect)
        {
            RectangleF textRect=new RectangleF(0,0,1,1);
            if(ShowCaptions==true)
                if(CurrentChannel<=this.ChannelCaptions.Length-1)
                {
                    string text=ChannelCaptions[CurrentChannel].ToString();
                    // DrawPie never calls DrawValues, so pie captions carry the value on a second
                    // line with one decimal place. A value of 10 with "%" reads 10.0%.
                    if(Type==ChartType.PieChart)
                        if(ShowValues==true)
                            text+="\n "+fValues[CurrentChannel].ToString("0.0")+ValuesUnits;
                    if(CurrentChannel<ChannelCaptions.Length)
                    {
                        StringFormat format2=new StringFormat(StringFormatFlags.NoWrap);
                        // The unwrapped size sets the text box, measured against the control's
                        // client width even when painting into a saved bitmap.
                        SizeF size=g.MeasureString(text,Font,
                            this.ClientRectangle.Width,format2);
                        // LineLimit draws only lines that fit completely in the target rectangle.
                        StringFormat format1=new StringFormat(
                            StringFormatFlags.LineLimit);
                        format1.Alignment=CaptionsAlignment;
                        switch(Type)
                        {
                            case ChartType.HorizontalChart:
                                switch(DisplayCaptionsType)
                                {
                                    // Inside captions start at the bar's left edge and are centred
                                    // vertically on the bar.
                                    case DisplayCaptions.Inside:
                                        if(CurrentChannel<ChannelCaptions.Length)
                                            textRect=new RectangleF(rect.Left,
                                                Convert.ToInt32(rect.Top+rect.Height/2-
                                                size.Height/2),
                                                size.Width,
                                                size.Height);
                                        break;
                                    case DisplayCaptions.Outside:
                                        if(CurrentChannel<ChannelCaptions.Length)
                                            textRect=new RectangleF(rect.Left-LeftMargin,
                                                Convert.ToInt32(rect.Top+rect.Height/2-
                                                size.Height/2),
                                                LeftMargin,
                                                size.Height);
                                        break;
                                }break;
                            case ChartType.VerticalChart:
                                switch(DisplayCaptionsType)
                                {
                                    case DisplayCaptions.Inside:
                                        
                                        if(CurrentChannel<ChannelCaptions.Length)
                                            textRect=new RectangleF(rect.Left,
                                               Convert.ToInt32(rect.Bottom-size.Height-2),
                                                rect.Width,
                                                size.Height);
                                        break;
                                    case DisplayCaptions.Outside:
                                        if(CurrentChannel<ChannelCaptions.Length)
                                            textRect=new RectangleF(rect.Left,
                                                rect.Bottom,
                                                rect.Width,
                                                size.Height);
                                        break;
                                }break;
                            case ChartType.PieChart:
                                if(CurrentChannel<ChannelCaptions.Length)
                                    if(ShowCaptions==true)
                                    {
                                        // For pies, rect is the caption zone from DrawPieSegment.
                                        // The label is centred in it with 5 pixels of padding,
                                        // then pushed back inside drawRectangle, so a label at
                                        // posX -10 moves to 0.
                                        int posX=
                                            Convert.ToInt32(rect.Left+rect.Width/2-
                                                size.Width/2);
                                        int posY=
                                            Convert.ToInt32(rect.Top+rect.Height/2-
                                                size.Height/2);
                                        int sizeW=Convert.ToInt32(size.Width+5);
                                        int sizeH=Convert.ToInt32(size.Height+5);
                                        if(posX<0)posX=0;
                                        if(posY<0)posY=0;
                                        if(posX+sizeW>drawRectangle.Width)
                                            posX=drawRectangle.Width-sizeW;
                                        if(posY+sizeH>drawRectangle.Height)
                                            posY=drawRectangle.Height-sizeH;
                                        textRect=new RectangleF(posX,
                                            posY,
                                            sizeW,
                                            sizeH);
                                        // Outside pie labels get a SecondaryColor box with a
                                        // ForeColor border, drawn before the text.
                                        if(DisplayCaptionsType==DisplayCaptions.Outside)
                                        {
                                            g.FillRectangle(new SolidBrush(SecondaryColor),textRect);
                                            g.DrawRectangle(new Pen(ForeColor),textRect.X,
                                                textRect.Y,textRect.Width,textRect.Height);
                                        }
                                    }break;
                        }
                        // Text is drawn in ForeColor with the chosen horizontal alignment inside
                        // textRect.
                        g.DrawString(text,Font,new SolidBrush(ForeColor),textRect,format1);

                    }
                }
            return textRect;
        }

        /// <summary>
        /// Draws the integer value plus units for CurrentChannel, positioned relative to the bar.
        /// It is used only by the bar layouts.
        /// </summary>
        private void DrawValues(Graphics g,Rectangle rect,RectangleF captionRect)
        {
            if(ShowValues==false)return;
            string text=fValues[CurrentChannel].ToString()+ValuesUnits;
            StringFormat format2=new StringFormat(StringFormatFlags.NoWrap);
            // The text is measured with its width limited to the bar's width.
            SizeF size=g.MeasureString(text,Font,rect.Width,format2);
            StringFormat format1=new StringFormat();
            format1.Alignment=CaptionsAlignment;
            RectangleF textRect=new RectangleF(0,0,1,1);
            switch(Type)
            {
                case ChartType.HorizontalChart:
                    switch(DisplayCaptionsType)
                    {
                        case DisplayCaptions.Inside:
                            // Each placement checks the channel index against the caption array. A
                            // channel without a caption entry keeps the 1 by 1 rectangle at the
                            // origin.
                            if(CurrentChannel<ChannelCaptions.Length)
                                textRect=new RectangleF(rect.Right-size.Width-5,
                                    Convert.ToInt32(rect.Top+rect.Height/2-size.Height/2),
                                    size.Width,
                                    size.Height);
                            break;
                        case DisplayCaptions.Outside:
                            if(CurrentChannel<ChannelCaptions.Length)
                                textRect=new RectangleF(rect.Right,
                                    Convert.ToInt32(rect.Top+rect.Height/2-size.Height/2),
                                    LeftMargin,
                                    size.Height);
                            break;
                    }break;
                case ChartType.VerticalChart:
                    switch(DisplayCaptionsType)
                    {
                        case DisplayCaptions.Inside:
                            if(CurrentChannel<ChannelCaptions.Length)
                                textRect=new RectangleF(rect.Left,
                                    rect.Top+2,
                                    rect.Width,
                                    size.Height);
                            break;
                        case DisplayCaptions.Outside:
                            if(CurrentChannel<ChannelCaptions.Length)
                                textRect=new RectangleF(rect.Left,
                                    rect.Top-size.Height-2,
                                    rect.Width,
                                    size.Height);
                            break;
                    }break;
            }

            // The value is dropped when its rectangle overlaps the caption's. Short bars with
            // inside text hit this first.
            if(!captionRect.IntersectsWith(textRect))
                g.DrawString(text,Font,new SolidBrush(ForeColor),textRect,format1);

        }

        private void DrawPieSegment(Graphics g,int x, int y, 
            int start_angle, int sweep_angle,int spacing)
        {
            // x and y are the pie's top-left origin, which DrawPie passes as the margins.
            double dx=x;
            double dy=y;
            // The pie size comes from drawRectangle, so a saved file is laid out to its own size.
            double width=drawRectangle.Width-2*LeftMargin-2*spacing;
            double height=drawRectangle.Height-2*TopMargin-2*spacing;
            // The pie is made square from the shorter side and centred along the longer one. A 448
            // by 256 area with margins of 50 and spacing 3 gives 342 by 150, so the square is 150
            // and dx becomes 50+171-75 = 146.
            if(height<width)
            {
                dx+=width/2-height/2;
                width=height;
            }
            else
            {
                dy+=height/2-width/2;
                height=width;
            }
            // Each slice is pushed outward by spacing pixels along the direction start_angle +
            // sweep_angle/2, which exposes the gaps. sweep_angle/2 is integer division, so a start of
            // 0 with a sweep of 90 gives 45 degrees and, with spacing 3, an offset of about 2
            // pixels on each axis.
            double shiftX=spacing*Math.Cos((start_angle+sweep_angle/2)*Math.PI/180);
            double shiftY=spacing*Math.Sin((start_angle+sweep_angle/2)*Math.PI/180);
            Rectangle rect=new Rectangle(Convert.ToInt32(dx+shiftX),Convert.ToInt32(dy+shiftY),
                Convert.ToInt32(width),Convert.ToInt32(height));
            // The brush spans the slice's bounding square, so a gradient runs across the whole
            // pie, not only this slice.
            Brush br=GetCurrentBrush(rect);
            // The shadow is drawn first so the slice covers it. It is offset right and up by
            // ShadowDistance.
            if(DropsShadow==true)
            {
                // ShadowOpacity from 0 to 100 is scaled to an alpha from 0 to 250. For example, 50
                // gives 125.
                Color shadowColor=Color.FromArgb(Convert.ToInt32(ShadowOpacity*2.5),ShadowColor);
                Brush shadowBrush=new SolidBrush(shadowColor);
                g.FillPie(shadowBrush,new Rectangle(rect.Left+fShadowDistance,rect.Top-
                    fShadowDistance,rect.Width,rect.Height),start_angle,sweep_angle);
                shadowBrush.Dispose();

             }
            // GDI+ measures these angles clockwise from the positive x axis. Slice 0 starts at
            // three o'clock.
            g.FillPie(br,rect,start_angle,sweep_angle);
            br.Dispose();
            if(Outline==true)
            {
                Pen p=new Pen(ForeColor);
                g.DrawPie(p,rect,start_angle,sweep_angle);

            }
            // The caption zone is the bounding box of three points. Two are where the slice's
            // edges meet the rim, and the third is the pie's centre.
            double dist=width/2;
            double x1=dist*Math.Cos(start_angle*Math.PI/180)+rect.Left+rect.Width/2;
            double y1=dist*Math.Sin(start_angle*Math.PI/180)+rect.Top+rect.Height/2;
            double x2=dist*Math.Cos((start_angle+sweep_angle)*Math.PI/180)+rect.Left+rect.Width/2;
            double y2=dist*Math.Sin((start_angle+sweep_angle)*Math.PI/180)+rect.Top+rect.Height/2;
            double x3=rect.Left+rect.Width/2;
            double y3=rect.Top+rect.Height/2;
            // With Outside captions the third point moves to twice the radius along the slice's
            // middle angle. This stretches the zone beyond the rim, so the label lands outside the
            // pie.
            if(DisplayCaptionsType==DisplayCaptions.Outside)
            {
                // Here the mid-angle uses sweep_angle/2.0. The slice offset above uses integer
                // division instead, so the two angles can differ by half a degree.
                x3=2*dist*Math.Cos((start_angle+sweep_angle/2.0)*Math.PI/180)+rect.Left+rect.Width/2;
                y3=2*dist*Math.Sin((start_angle+sweep_angle/2.0)*Math.PI/180)+rect.Top+rect.Height/2;
            }
            double zoneX=Math.Min(x1,Math.Min(x2,x3));
            double zoneY=Math.Min(y1,Math.Min(y2,y3));
            double zoneW=Math.Max(x1,Math.Max(x2,x3))-Math.Min(x1,Math.Min(x2,x3));
            double zoneH=Math.Max(y1,Math.Max(y2,y3))-Math.Min(y1,Math.Min(y2,y3));
            // Fractional coordinates are rounded to whole pixels with Convert.ToInt32, which
            // rounds halves to the nearest even number.
            Rectangle captionZone=new Rectangle(Convert.ToInt32(zoneX),Convert.ToInt32(zoneY),
                Convert.ToInt32(zoneW),Convert.ToInt32(zoneH));
            // Only the caption is drawn here, since pie values travel inside the caption text.
            DrawCaptions(g,captionZone);
            

        }
        private void DrawBar(Graphics g,Rectangle rect)
        {
            // The brush is sized to the whole drawRectangle, not to the bar. A gradient therefore
            // spans the chart area and each bar shows the part that lies under it.
            Brush brush1=GetCurrentBrush(drawRectangle);
            // The shadow uses ShadowOpacity scaled by 2.5 as its alpha, so 50 gives 125. It is
            // filled before the bar so the bar covers its overlap.
            if(DropsShadow==true)
            {
                Color shadowColor=Color.FromArgb(Convert.ToInt32(ShadowOpacity*2.5),ShadowColor);
                Brush shadowBrush=new SolidBrush(shadowColor);
                g.FillRectangle(shadowBrush,new Rectangle(rect.Left+fShadowDistance,rect.Top-
                    fShadowDistance,rect.Width,rect.Height));
                shadowBrush.Dispose();

            }
            g.FillRectangle(brush1,rect);
            brush1.Dispose();
            // The outline is drawn last, in ForeColor, over the bar's edge.
            if(Outline==true)
            {
                Pen p=new Pen(ForeColor);
                g.DrawRectangle(p,rect);
            }
        }
        /// <summary>
        /// Vertical bars rise from TopMargin above the bottom edge. They are placed left to right
        /// from LeftMargin in channel order.
        /// </summary>
        private void DrawVertical(Graphics g1)
        {
            if(NumberOfChannels>fValues.Length)
                NumberOfChannels=fValues.Length;
            double maxValue=0;
            foreach(int z in fValues)
            {
                if(maxValue<z)
                    maxValue=z;
            }
            // Each channel gets an equal band of the width left after both margins. Width 448 with
            // margin 50 and five channels gives 348/5 = 69, and Small spacing gives 69-13 = 56.
            int bandWidth=(drawRectangle.Width-LeftMargin*2)/
                NumberOfChannels;
            int barWidth=bandWidth;
            switch(Spacing)
            {
                case ChartSpace.NoSpace:
                    break;
                case ChartSpace.Small:
                    barWidth=bandWidth-barWidth/5;break;
                case ChartSpace.Medium:
                    barWidth=bandWidth-barWidth/3;break;
                case ChartSpace.Large:
                    barWidth=bandWidth-barWidth/2;break;
            }
            //-----------------------Groups
            int nGroups=(GroupSize-1)*NumberOfChannels/GroupSize;
            double groupGap=(Convert.ToDouble(bandWidth)-
                Convert.ToDouble(barWidth))*Convert.ToDouble(nGroups);
            groupGap/=(NumberOfChannels);
            barWidth+=Convert.ToInt32(groupGap);
            bandWidth+=Convert.ToInt32(groupGap);
            int currentBar=0;
            // xPos is an offset from LeftMargin, so channel 0 is the leftmost bar.
            int xPos=0;
            for(int c=0;c<NumberOfChannels;c++)
            {
                double height=maxValue==0?0:(drawRectangle.Height-TopMargin*2)*fValues[c]/maxValue;
                // The bar bottom sits TopMargin above the drawRectangle bottom, and its height
                // is proportional to value/maxValue (none if no value is above 0).
                Rectangle r=new Rectangle(LeftMargin+xPos,
                    drawRectangle.Height-Convert.ToInt32(height)-TopMargin,
                    barWidth,Convert.ToInt32(height));
                currentBar++;
                // After GroupSize bars the next one moves a whole band right. Inside a group it
                // moves the bar width plus 1.
                if(currentBar==GroupSize)
                {
                    xPos+=bandWidth;
                    currentBar=0;
                }
                else
                    xPos+=barWidth+1;
                // Same per-bar order as the horizontal layout: shape, then caption, then value,
                // then the next channel.
                DrawBar(g1,r);
                RectangleF captionRect=DrawCaptions(g1,r);
                 DrawValues(g1,r,captionRect);
                CurrentChannel++;
            }
        }
        private void DrawPie(Graphics g1)
        {
            if(NumberOfChannels>fValues.Length)
                NumberOfChannels=fValues.Length;
            // Only the drawn channels share the circle.
            double total=0;
            for(int i=0;i<NumberOfChannels;i++)
            {
                total+=fValues[i];
            }
            // The same number is used twice. DrawPieSegment treats it as pixels when moving each
            // slice out, and it is reserved here as degrees of gap after each slice.
            int spacing=0;
            switch(Spacing)
            {
                case ChartSpace.Small:
                    spacing=3;break;
                case ChartSpace.Medium:
                    spacing=5;break;
                case ChartSpace.Large:
                    spacing=9;break;
                case ChartSpace.NoSpace:
                    break;
            }
            int startAngle=0;
            for(int c=0;c<NumberOfChannels;c++)
            {
                // Each slice's sweep is its share of 360 degrees after reserving one gap of
                // spacing degrees per slice. For example, with Small spacing (3), five channels
                // and values 10, 20, 30, 40 and 50 (total 150), the first slice sweeps
                // (360-15)*10/150 = 23 degrees. A total of 0 gives every slice no sweep.
                double sweep=total==0?0:((360-spacing*NumberOfChannels)*fValues[c])/total;
                // Margins become the pie's origin, and the sweep is rounded to whole degrees
                // before drawing.
                DrawPieSegment(g1,LeftMargin,TopMargin,startAngle,
                    Convert.ToInt32(sweep),spacing);
                // The next slice starts after the rounded sweep plus the gap, so rounding
                // differences build up along the circle. Continuing the example, slice 0 sweeps 23
                // and slice 1 starts at 23+3 = 26.
                startAngle+=Convert.ToInt32(sweep);
                startAngle+=spacing;
                CurrentChannel++;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Name = "DorleTix";
            this.Size = new System.Drawing.Size(448, 256);
            this.TabIndexChanged += new System.EventHandler(this.DorleTix_TabIndexChanged);
            this.SizeChanged += new System.EventHandler(this.DorleTix_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorleTix_Paint);

        }
        #endregion
                #region Clean up
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing is true the designer container is released, then the base UserControl
            // frees its own resources.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
