/*
 * Draws a flowchart box: a filled rounded rectangle with an optional soft drop shadow and one
 * block of text placed by a ContentAlignment. Each property setter stores its value and
 * invalidates the control. The constructor hooks ShadowPanel_Paint onto the Paint event. That
 * handler draws the shadow when ShadowShift is positive, then the body, then the text, so each
 * layer covers the one before it. ShadowShift is used by all three steps: it moves the shadow
 * right and down, and it shrinks both the body and the text area by the same amount.
 * DrawRoundedRectanglePath builds the outline used for both the shadow and the body.
 */
namespace com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

///<summary>
///流程圖的方形圖示
///</summary>

public class IFRectangleChart : Panel {

    private int _rectRadius;
    private int _shadowShift;
    private const int sh = 5;
    private Color _chartColor = System.Drawing.Color.FromArgb(232,238,249);
    private Color _shadowColor = System.Drawing.Color.DimGray;
    private string _chartText = "";
    private Color _chartForeColor = System.Drawing.SystemColors.ControlText;
    private ContentAlignment _chartTextAlign = ContentAlignment.MiddleCenter;
    private Font _chartTextFont;

    [ Browsable(true), Category("IFRectangleChart") , Description("流程圖圖示顏色。" )]
    public Color ChartColor { get { return _chartColor; }
                                set{    _chartColor = value;
                                        this.Invalidate();
                                        }
                                }

    [ Browsable(true), Category("IFRectangleChart") , Description("流程圖圖示陰影偏移量，0 表示沒有陰影")]
    public int ShadowShift { get { return _shadowShift;}
                                set{    _shadowShift = value;
                                        this.Invalidate();
                                        }
                                }

    [ Browsable(true), Category("IFRectangleChart") , Description("流程圖圖示的陰影顏色。")]
    public Color ShadowColor { get { return _shadowColor; }
                                set{    _shadowColor = value;
                                        this.Invalidate();}
                                }

    [ Browsable(true), Category("IFRectangleChart") , Description("流程圖圖示的邊角圓半徑。")]
    public int RectRadius{ get { return _rectRadius;} 
                                set{ _rectRadius = value;
                                        this.Invalidate();
                                        }
                                }

    [ 
        Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ,typeof(System.Drawing.Design.UITypeEditor)), 
        Browsable(true) , 
        Category("IFRectangleChart") , 
        Description("與控制項關聯的文字。")
    ]

    public string ChartText { get { return _chartText; }
                                set{ _chartText = value;
                                     this.Invalidate();
                                    }
                                }

    [ Browsable(true) , 
        Category("IFRectangleChart") , 
        Description("用來顯示控制像文字的字型。")]
    public Font ChartTextFont { get { return _chartTextFont; }
                                set{ _chartTextFont = value;
                                     this.Invalidate();
                                    }
                                }

    [ Browsable(true), 
        Category("IFRectangleChart") , 
        Description("用來顯示文字之元件的前景色彩。" )]
    public Color ChartForeColor { get { return _chartForeColor; }
                                set{    _chartForeColor = value;
                                        this.Invalidate();
                                        }
                                }

    [ 
        Browsable(true) , 
        Category("IFRectangleChart"), 
        Description("控制項上所顯示文字的對齊方式。")
    ]
    public ContentAlignment ChartTextAlign { get { return _chartTextAlign; }
                                set{ _chartTextAlign = value;
                                     this.Invalidate();
                                    }
                                }

    public IFRectangleChart():base(){

        this.Size = new Size(200,50);
        this.Paint += new PaintEventHandler(ShadowPanel_Paint);

        // Set up double buffering.
        this.SetStyle( ControlStyles.OptimizedDoubleBuffer,true);
        this.SetStyle( ControlStyles.ResizeRedraw,true);
        this.SetStyle( ControlStyles.Selectable,true);
        this.SetStyle( ControlStyles.AllPaintingInWmPaint,true);
        this.SetStyle( ControlStyles.UserPaint,true);

        // Set the color to transparent.
        this.SetStyle( ControlStyles.SupportsTransparentBackColor,true);
   

        // The text font starts as the control's Font at construction. Later changes to Font do not
        // reach it; only ChartTextFont replaces it.
        _chartTextFont = this.Font;
    }

    void ShadowPanel_Paint(object sender,PaintEventArgs e)
    {
        Rectangle rect = new Rectangle();
        if (_shadowShift > 0){
            DrawShadow( e.Graphics );
        }
        // The body leaves ShadowShift+1 pixels free at the right and bottom. A 200 by 50 control
        // with ShadowShift 4 gets a body of (0,0,195,45).
        rect = new Rectangle(0,0,this.Width - _shadowShift-1,this.Height - _shadowShift-1);
        DrawRect(e.Graphics, rect );
        DrawCahrtText(e.Graphics);
    }

    private void DrawShadow( Graphics g )
    {
        // ....Set shadow rectangle.
        Rectangle rect = new Rectangle();

        // The shadow rectangle starts ShadowShift plus the 5 in sh in from the top-left and
        // reaches the control's right and bottom edges. With the sizes above it is (9,9,191,41),
        // so it shows only beyond the body's lower right.
        rect = new Rectangle(ShadowShift +sh , ShadowShift +sh ,
                this.Width - ShadowShift-sh,
                this.Height - ShadowShift-sh  );

        //drawPath
        GraphicsPath path = DrawRoundedRectanglePath(rect, _rectRadius); 

        // Create Paths Gradiant fill with fall off after threshold px.
        using (PathGradientBrush pgBrush = new PathGradientBrush( path ) ){

            // ....Define relative geometry of the gradient fill.
            pgBrush.CenterPoint = new PointF(rect.Width / 2, rect.Height / 2);
            // The gradient fades from ShadowColor at the centre to transparent at the outline,
            // which gives the shadow a soft edge.
            pgBrush.SurroundColors = new Color[] { Color.Transparent };

            // ....Set color of control at shadow's center.
            pgBrush.CenterColor = _shadowColor;

            g.FillPath( pgBrush, path );

            // ....Now, specify relative center of the shadow gradient.
            pgBrush.FocusScales = new PointF( .95f,.85f);

            g.FillPath(pgBrush, path );
        }
    }
    private void DrawRect(Graphics graphics , Rectangle rect ) 
    { 
        // The brush is disposed by the using block once the rounded body has been filled.
        using ( Brush brush = new SolidBrush(_chartColor )) 
        { 
            DrawFilledRoundedRectangle(graphics, brush, rect, _rectRadius); 
        } 
    }

    private void DrawCahrtText(Graphics g){
            // The text is measured with the same font it is drawn with, so the alignment sums work
            // on its real pixel size.
            Size sz = TextRenderer.MeasureText(_chartText,_chartTextFont);

            int pad_top = this.Padding.Top;
            int pad_left = this.Padding.Left;
            int pad_right = this.Padding.Right;
            int pad_bottom = this.Padding.Bottom;

            // x starts centred. The switch covers all nine ContentAlignment values, so this
            // starting value only matters as a fallback. With Width 200, ShadowShift 4, text 60
            // wide and no padding, the centred x is (200-4-1-60)/2+1 = 68.
            int x = (this.Width-_shadowShift-1-sz.Width)/2 + 1 + pad_left;
            int y;
            switch(_chartTextAlign){
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                x = (this.Width-_shadowShift-1-sz.Width)/2 + 1 + pad_left;
                break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                x = +1 + pad_left;
                break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                // Right alignment ends the text 1 pixel plus the right padding inside the body's
                // right edge; with the same numbers x is 134. Centring adds the left padding and
                // ignores the right padding.
                x = this.Width - _shadowShift-1 - sz.Width - 1 - pad_right;
                break;
            }
            y = (this.Height-_shadowShift-1 - sz.Height) /2 + 1 + pad_top;
            switch(_chartTextAlign){
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                y = (this.Height-_shadowShift-1 - sz.Height) /2 + 1 + pad_top;
                break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                y = + 1 + pad_top;
                break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                // Bottom alignment ends the text 1 pixel plus the bottom padding above the body's
                // bottom edge. For Height 50, ShadowShift 4 and text 15 tall, y is 29.
                y = this.Height-_shadowShift-1 - sz.Height - 1 - pad_bottom;
                break;
            }

            // Clamping to zero makes text that is wider or taller than the body start at the
            // control's top or left edge rather than at a negative position.
            x = x > 0 ? x : 0;
            y = y > 0 ? y : 0;

            TextRenderer.DrawText(g, _chartText, _chartTextFont, new Point(x,y), _chartForeColor);

    }

    /// <summary>
    /// Builds a closed outline that goes clockwise from the top-left corner: quarter arcs with a
    /// diameter of twice the radius at each corner, joined by straight sides. With radius 0 the
    /// arcs are skipped and the straight sides alone form a plain rectangle. For rect (0,0,195,45)
    /// and radius 10, the top side runs from (10,0) to (185,0), the top-right arc sits in box
    /// (175,0,20,20), and the right side runs from (195,10) to (195,35).
    /// </summary>
    private GraphicsPath DrawRoundedRectanglePath(Rectangle rect, int radius) 
    { 
        int x = rect.X; 
        int y = rect.Y; 
        int width = rect.Width; 
        int height = rect.Height; 
        int v_width = x + width; 
        int v_height = y + height; 
        int d_wid_rad = v_width - radius; 
        int v_wid_ht = v_height - radius; 
        int x_pad = x + radius; 
        int y_pad = y + radius; 
        int diameter = radius * 2; 
        // alt_diameter and sub_diameter are the left and top coordinates of the boxes that hold
        // the right-hand and bottom arcs.
        int alt_diameter = v_width - diameter; 
        int sub_diameter = v_height - diameter; 
        GraphicsPath gp = new GraphicsPath(); 
        gp.StartFigure(); 
        if (diameter > 0) 
        { 
            gp.AddArc(x, y, diameter, diameter, 180, 90); 
        } 
        gp.AddLine(x_pad, y, d_wid_rad, y); 
        if (diameter > 0) 
        { 
            gp.AddArc(alt_diameter, y, diameter, diameter, 270, 90); 
        } 
        gp.AddLine(v_width,y_pad, v_width, v_wid_ht); 
        if (diameter > 0) 
        { 
            gp.AddArc(alt_diameter, sub_diameter, diameter, diameter, 0, 90); 
        } 
        gp.AddLine(d_wid_rad, v_height, x_pad, v_height); 
        if (diameter > 0) 
        { 
            gp.AddArc(x, sub_diameter, diameter, diameter, 90, 90); 
        } 
        gp.AddLine(x, v_wid_ht, x, y_pad); 
        gp.CloseFigure(); 
        return gp;
    }

    /// <summary>
    /// Anti-aliasing is switched on only for the fill, and the caller's smoothing mode is restored
    /// afterwards, so later drawing on the same Graphics is not affected. The method returns the
    /// outline it filled.
    /// </summary>
    private GraphicsPath DrawFilledRoundedRectangle(Graphics graphics, Brush rectBrush, Rectangle rect, int radius) 
    { 
        GraphicsPath gp = DrawRoundedRectanglePath(rect, radius); 
        SmoothingMode prev = graphics.SmoothingMode; 
        graphics.SmoothingMode = SmoothingMode.AntiAlias; 
        graphics.FillPath(rectBrush, gp); 
        graphics.SmoothingMode = prev; 

        return gp;
    } 
}
}
