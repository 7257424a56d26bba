/*
 * Draws a flowchart decision shape: a diamond whose corners touch the midpoints of the control's
 * four edges, with one block of text placed by a ContentAlignment. Each property setter stores its
 * value and invalidates the control. The constructor hooks ShadowPanel_Paint onto the Paint event,
 * which fills the diamond first and then draws the text over it. Both the shape and the text
 * position are worked out from Width and Height on each paint, and ResizeRedraw repaints the
 * control whenever it is resized.
 */
namespace com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

///<summary>
///流程圖的菱形圖示
///</summary>

public class IFRhombusChart : Panel {

    private Color _chartColor = System.Drawing.Color.FromArgb(232,238,249);
    private string _chartText = "";
    private Color _chartForeColor = System.Drawing.SystemColors.ControlText;
    private ContentAlignment _chartTextAlign = ContentAlignment.MiddleCenter;
    private Font _chartTextFont;

    [ Browsable(true), Category("IFRhombusChart") , Description("流程圖圖示顏色。" )]
    public Color ChartColor { get { return _chartColor; }
                                set{    _chartColor = value;
                                        this.Invalidate();
                                        }
                                }

    [ 
        Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" ,typeof(System.Drawing.Design.UITypeEditor)), 
        Browsable(true) , 
        Category("IFRhombusChart") , 
        Description("與控制項關聯的文字。")
    ]

    public string ChartText { get { return _chartText; }
                                set{ _chartText = value;
                                     this.Invalidate();
                                    }
                                }

    [ Browsable(true) , 
        Category("IFRhombusChart") , 
        Description("用來顯示控制像文字的字型。")]
    public Font ChartTextFont { get { return _chartTextFont; }
                                set{ _chartTextFont = value;
                                     this.Invalidate();
                                    }
                                }

    [ Browsable(true), 
        Category("IFRhombusChart") , 
        Description("用來顯示文字之元件的前景色彩。" )]
    public Color ChartForeColor { get { return _chartForeColor; }
                                set{    _chartForeColor = value;
                                        this.Invalidate();
                                        }
                                }

    [ 
        Browsable(true) , 
        Category("IFRhombusChart"), 
        Description("控制項上所顯示文字的對齊方式。")
    ]
    public ContentAlignment ChartTextAlign { get { return _chartTextAlign; }
                                set{ _chartTextAlign = value;
                                     this.Invalidate();
                                    }
                                }

    public IFRhombusChart():base(){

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
        DrawRhombus(e.Graphics);
        DrawCahrtText(e.Graphics);
    }

    private void DrawRhombus(Graphics graphics) 
    {
        // The brush is disposed by the using block once the diamond has been filled.
        using ( Brush brush = new SolidBrush(_chartColor )) 
        { 
            // The vertices are the edge midpoints, listed clockwise from the top: a 200 by 50
            // control gives (100,0), (200,25), (100,50) and (0,25). Integer division drops the
            // half pixel on odd sizes.
            GraphicsPath gp = DrawRhombusPath(new Point(this.Width/2,0),
                                                new Point(this.Width,this.Height/2),
                                                new Point(this.Width/2,this.Height),
                                                new Point(0,this.Height/2));
            // Anti-aliasing is switched on only for this fill, and the caller's smoothing mode is
            // restored afterwards.
            SmoothingMode prev = graphics.SmoothingMode; 
            graphics.SmoothingMode = SmoothingMode.AntiAlias; 
            graphics.FillPath(brush, gp); 
            graphics.SmoothingMode = prev; 
        } 
    }

    /// <summary>
    /// This method is public and static and uses no state of the control. It joins any four points
    /// into one closed quadrilateral in the order top, right, bottom, left, and returns the path
    /// without filling it.
    /// </summary>
    public static GraphicsPath DrawRhombusPath(Point topPoint, Point rightPoint,Point bottomPoint,Point leftPoint)
    { 
        GraphicsPath gp = new GraphicsPath(); 
        gp.StartFigure(); 
        gp.AddLine(topPoint.X,topPoint.Y, rightPoint.X, rightPoint.Y); 
        gp.AddLine(rightPoint.X, rightPoint.Y, bottomPoint.X, bottomPoint.Y); 
        gp.AddLine(bottomPoint.X, bottomPoint.Y, leftPoint.X, leftPoint.Y); 
        gp.AddLine(leftPoint.X, leftPoint.Y, topPoint.X, topPoint.Y); 
        gp.CloseFigure(); 

        return gp;
    }

    private void DrawCahrtText(Graphics g){
            // The text is placed inside the control's whole bounding box, not inside the diamond.
            // Corner alignments such as TopLeft therefore put it where the diamond is not filled.
            Size sz = TextRenderer.MeasureText(_chartText,_chartTextFont);

            int pad_top = this.Padding.Top;
            int pad_left = this.Padding.Left;
            int pad_right = this.Padding.Right;
            int pad_bottom = this.Padding.Bottom;

            // x starts centred, and the switch below covers all nine ContentAlignment values. With
            // Width 200 and text 60 wide, the centred x is (200-1-60)/2+1 = 70. Centring adds the
            // left padding and ignores the right padding.
            int x = (this.Width-1-sz.Width)/2 + 1 + pad_left;
            int y;
            switch(_chartTextAlign){
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                x = (this.Width-1-sz.Width)/2 + 1 + pad_left;
                break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                x = +1 + pad_left;
                break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                // Right alignment ends the text 1 pixel plus the right padding inside the
                // control's right edge; with the same numbers x is 138.
                x = this.Width-1-sz.Width-1-pad_right;
                break;
            }
            y = (this.Height-1-sz.Height)/2 + 1 + pad_top;
            switch(_chartTextAlign){
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                y = (this.Height-1-sz.Height)/2 + 1 + pad_top;
                break;
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                y = + 1 + pad_top;
                break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                // Bottom alignment ends the text 1 pixel plus the bottom padding above the
                // control's bottom edge: Height 50 and text 15 tall give y = 33.
                y = this.Height-1-sz.Height-1-pad_bottom;
                break;
            }

            // Clamping to zero makes text that is wider or taller than the control start at the
            // top or left edge rather than at a negative position.
            x = x > 0 ? x : 0;
            y = y > 0 ? y : 0;

            TextRenderer.DrawText(g, _chartText, _chartTextFont, new Point(x,y), _chartForeColor);
    }


}
}
