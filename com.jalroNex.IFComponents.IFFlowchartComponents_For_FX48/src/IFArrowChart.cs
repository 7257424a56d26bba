/*
 * Draws one straight arrow that fills the control. It runs either horizontally, from the left edge
 * to a head at the right edge, or vertically, from the top edge to a head at the bottom. The
 * public properties hold the line thickness, color, head length, head width and direction, and
 * each setter invalidates the control so the next paint uses the new value. OnPaint turns on
 * anti-aliasing and then calls DrawArrow, which works out every point from the current Width and
 * Height on each paint, so resizing the control reshapes the arrow.
 */
namespace com.jalroNex.IFComponents.IFFlowchartComponents_For_FX48
{
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

///<summary>
///箭頭圖
///</summary>

public class IFArrowChart : UserControl {// 箭頭圖

    [ Category("IFArrowChart") , Description("線段粗細") ]
    public int LineWidth { get { return _lineWidth;} 
            // The value is clamped only against the height at the moment it is set, so a later
            // resize does not shrink a stored value.
            set{        _lineWidth = (value > this.Height) ? this.Height: value;
                        this.Invalidate();
                        } 
            }

    [ Category("IFArrowChart") , Description("線段顏色") ]
    public System.Drawing.Color ArrowColor { get { return _arrowColor; } 
            set{        _arrowColor = value;
                        this.Invalidate();
                        } 
            }

    [ Category("IFArrowChart") , Description("箭頭長度") ]
    public int ArrowLength { get { return _arrowLength;} 
            // At least 20 pixels of shaft are kept: with Width 100, a request of 90 is stored as
            // 80.
            set{        _arrowLength = (value > this.Width-20) ? this.Width-20: value;
                        this.Invalidate();
                        } 
            }
    
    [ Category("IFArrowChart") , Description("箭頭寬度")]
    public int ArrowWidth { get { return _arrowWidth;} 
            set{        _arrowWidth = (value > this.Height) ? this.Height: value;
                        this.Invalidate();
                        } 
            }

    public enum arrow_style{Vertical=0,Horizontal=1}
    [ Category("IFArrowChart") , Description("箭頭方向，預設水平")]
    public arrow_style ArrowStyle { get { return _arrowStyle;} 
            set{        _arrowStyle = value;
                        this.Invalidate();
                        } 
            }


    private int _lineWidth = 1;
    private Color _arrowColor = System.Drawing.Color.Black;
    private int _arrowLength = 1;
    private int _arrowWidth = 1;
    private arrow_style _arrowStyle = arrow_style.Horizontal;
    public IFArrowChart():base(){

        this.ResizeRedraw = true; 

        _lineWidth = (int)Math.Round(this.Height * 0.2);
        _arrowWidth = (int)Math.Round(this.Height * 0.8);
        _arrowLength = (int)Math.Round( (this.Width-20)* 0.4);

        // Set up double buffering.
        this.SetStyle( ControlStyles.OptimizedDoubleBuffer,true);
        this.SetStyle( ControlStyles.ResizeRedraw,true);
        this.SetStyle( ControlStyles.Selectable,true);
        this.SetStyle( ControlStyles.AllPaintingInWmPaint,true);
        this.SetStyle( ControlStyles.UserPaint,true);

        // Set the color to transparent.
        this.SetStyle( ControlStyles.SupportsTransparentBackColor,true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        //取得繪圖物件
        Graphics g = e.Graphics;
        //設定繪圖質素為高質素
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        //drawArrow
        DrawArrow(g);
    }

    private void DrawArrow(Graphics g){

        // start_point is the tail at the middle of the left or top edge. move_point is the tip at
        // the opposite edge. arrow_start_point is the centre of the head's base, ArrowLength back
        // from the tip.
        Point start_point = (_arrowStyle==arrow_style.Horizontal)?new Point(0,this.Height/2)
                                                                :new Point(this.Width/2 ,0);

        Point move_point = (_arrowStyle==arrow_style.Horizontal)?new Point(this.Width , start_point.Y)
                                                                :new Point(start_point.X , this.Height );

        Point arrow_start_point = (_arrowStyle==arrow_style.Horizontal)?new Point(this.Width-_arrowLength,start_point.Y )
                                                                       :new Point(start_point.X ,this.Height-_arrowLength);
        // P0 and P1 are the corners of the head's base, half of ArrowWidth to each side of the
        // axis. For example, Width 100, Height 40, length 30 and width 20 give the tip (100,20)
        // and the corners (70,30) and (70,10).
        Point arrow_P0 = (_arrowStyle==arrow_style.Horizontal)
                    ?new Point(arrow_start_point.X,arrow_start_point.Y+_arrowWidth/2)
                    :new Point(arrow_start_point.X+_arrowWidth/2,arrow_start_point.Y);

        Point arrow_P1 = (_arrowStyle==arrow_style.Horizontal)?
                                        new Point(arrow_start_point.X,arrow_start_point.Y-_arrowWidth/2)
                                        :new Point(arrow_start_point.X -_arrowWidth/2,arrow_start_point.Y);


        Pen myPen = new Pen(_arrowColor, _lineWidth);
        // The shaft ends 2 pixels past the head's base so that it overlaps the filled triangle and
        // no gap shows; in the example it ends at (72,20).
        Point end_point = (_arrowStyle==arrow_style.Horizontal)?
                            new Point(arrow_start_point.X+2,arrow_start_point.Y)
                            :new Point(arrow_start_point.X,arrow_start_point.Y+2);

        g.DrawLine(myPen,  start_point, end_point);
        g.FillPolygon(new SolidBrush(_arrowColor),new Point[]{move_point,arrow_P0,arrow_P1});

        // The pen is disposed only after both the shaft and the head have been drawn.
        myPen.Dispose();
    }
}



}
