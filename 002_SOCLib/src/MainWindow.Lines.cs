/*
 * Draws shapes on a WPF Canvas and later moves or reshapes them: polylines, dashed polylines, text
 * blocks, dots, arrows, arcs, ellipses and composite symbols held in GARLATIXSigama objects. Every
 * Set* method takes setFlag. When it is true, the method builds a new element, adds it to the list
 * the caller passes and then to the canvas. When it is false, the method finds the element in that
 * same list by Name and changes its geometry or position in place. An update call must therefore
 * follow a creating call with the same name and list, because First throws
 * InvalidOperationException when nothing matches. Several update branches overwrite the shared
 * scaleTransform field, and SetPoint's update reuses whatever that field holds last, so call order
 * decides how dots are scaled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Linq;

namespace SOCLib
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region グラフィック関連の処理


        /// <summary>
        /// Draws a solid black open polyline from startPoint through points, or, on update, redraws
        /// the geometry of the path already named name. Stroke, thickness and join are set only on
        /// creation and are kept on update. Name is a WPF FrameworkElement name, so it must be a
        /// valid element identifier or the assignment throws.
        /// </summary>
        private void SetPath(string name, System.Windows.Point startPoint, Point[] points, bool setFlag, Canvas canvas, List<Path> pathList)
        {
            Path newPath;

            if (setFlag == true)
            {
                newPath = new Path();
                newPath.Name = name;
                newPath.Stroke = Brushes.Black;
                newPath.StrokeThickness = 2;
                newPath.StrokeLineJoin = PenLineJoin.Round;

                //始点
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                // Builds path markup one segment at a time, for example start (0,0) and points
                // [(10,5.5),(20,0)] give "M 0 0 L 10 5.5 L 20 0 ". InvariantCulture keeps the
                // decimal separator a period, so Geometry.Parse reads the same numbers under any
                // user locale.
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                // The parsed geometry is a fresh object, so the path takes on new data with no
                // link to the point array.
                newPath.Data = Geometry.Parse(content);

                //pathListに追加
                pathList.Add(newPath);

                //canvasにpathをセット
                canvas.Children.Add(newPath);
            }
            else
            {
                //対象のpathを探す
                newPath = pathList.Where(pt => pt.Name == name).First();

                // Only Data is replaced here, so the path keeps its place in the canvas and its
                // entry in pathList. If several paths share the name, the earliest added one is
                // changed.
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);
            }
        }

        /// <summary>
        /// Same as SetPath, but the caller chooses the stroke brush. The brush is used only when
        /// the path is created. An update with a different brush leaves the old colour in place.
        /// </summary>
        private void SetPathWithStroke(string name, System.Windows.Point startPoint, Point[] points, Brush brush, bool setFlag, Canvas canvas, List<Path> pathList)
        {
            Path newPath;

            if (setFlag == true)
            {
                newPath = new Path();
                newPath.Name = name;
                newPath.Stroke = brush;
                newPath.StrokeThickness = 2;
                newPath.StrokeLineJoin = PenLineJoin.Round;

                //始点
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);

                //pathListに追加
                pathList.Add(newPath);

                //canvasにpathをセット
                canvas.Children.Add(newPath);
            }
            else
            {
                //対象のpathを探す
                newPath = pathList.Where(pt => pt.Name == name).First();

                // Rebuilds only the geometry, with the same markup format as on creation, and
                // never touches Stroke.
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);
            }
        }

        /// <summary>
        /// Same as SetPath, but the line is dashed. The dash pattern is set once on creation and
        /// survives later geometry updates.
        /// </summary>
        private void SetDashPath(string name, System.Windows.Point startPoint, Point[] points, bool setFlag, Canvas canvas, List<Path> pathList)
        {
            Path newPath;

            if (setFlag == true)
            {
                newPath = new Path();
                newPath.Name = name;
                newPath.Stroke = Brushes.Black;
                newPath.StrokeThickness = 2;
                newPath.StrokeLineJoin = PenLineJoin.Round;
                // Dash and gap lengths are multiples of StrokeThickness, so with thickness 2 this
                // gives 8-unit dashes and 8-unit gaps.
                newPath.StrokeDashArray = new DoubleCollection() { 4, 4 };

                //始点
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);

                //pathListに追加
                pathList.Add(newPath);

                //canvasにpathをセット
                canvas.Children.Add(newPath);
            }
            else
            {
                //対象のpathを探す
                newPath = pathList.Where(pt => pt.Name == name).First();

                // As in the solid version, the update replaces only Data and keeps the dash
                // pattern.
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);
            }
        }

        /// <summary>
        /// Dashed polyline with a caller-chosen brush and a finer pattern than SetDashPath. As in
        /// SetPathWithStroke, the brush only takes effect when the path is created.
        /// </summary>
        private void SetDashPathWithStroke(string name, System.Windows.Point startPoint, Point[] points, Brush brush, bool setFlag, Canvas canvas, List<Path> pathList)
        {
            Path newPath;

            if (setFlag == true)
            {
                newPath = new Path();
                newPath.Name = name;
                newPath.Stroke = brush;
                newPath.StrokeThickness = 2;
                newPath.StrokeLineJoin = PenLineJoin.Round;
                // With thickness 2, the pattern {2,2} gives 4-unit dashes and 4-unit gaps, half
                // the size of SetDashPath's pattern.
                newPath.StrokeDashArray = new DoubleCollection() { 2, 2 };

                //始点
                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);

                //pathListに追加
                pathList.Add(newPath);

                //canvasにpathをセット
                canvas.Children.Add(newPath);
            }
            else
            {
                //対象のpathを探す
                newPath = pathList.Where(pt => pt.Name == name).First();

                string content = "M " + startPoint.X.ToString(CultureInfo.InvariantCulture) + " " + startPoint.Y.ToString(CultureInfo.InvariantCulture) + " ";
                foreach (System.Windows.Point p in points)
                {
                    content = content + "L " + p.X.ToString(CultureInfo.InvariantCulture) + " " + p.Y.ToString(CultureInfo.InvariantCulture) + " ";
                }
                newPath.Data = Geometry.Parse(content);
            }
        }

        /// <summary>
        /// テキストブロックを書く
        /// </summary>
        /// <param name="name">テキストブロックの名称</param>
        /// <param name="text">テキスト内容</param>
        /// <param name="point">テキストブロックの始端座標</param>
        /// <param name="width">テキストブロックの幅</param>
        /// <param name="height">テキストブロックの高さ</param>
        /// <param name="setFlag">true=新規/false=更新</param>
        /// <param name="canvas"></param>
        /// <param name="textBlockList"></param>
        /// <returns></returns>
        private TextBlock SetTextblock(string name, string text, System.Windows.Point point, double width, double height, bool setFlag, Canvas canvas, List<TextBlock> textBlockList)
        {
            // On creation the text, font size and position are set. On update only the position
            // changes and a half-size render transform is applied. The text argument is read only
            // in the creating branch, so an update never changes the displayed string.
            TextBlock newTextblock;

            if (setFlag == true)
            {
                newTextblock = new TextBlock();
                newTextblock.Name = name;
                newTextblock.Text = text;
                // A fixed font size is used, so the text size is set by this value and by the
                // scale transform, not by the caller.
                newTextblock.FontSize = 23;

                // Attached Canvas properties place the block's top-left corner at point.
                Canvas.SetTop(newTextblock, point.Y);
                Canvas.SetLeft(newTextblock, point.X);

                //textBlockListに追加
                textBlockList.Add(newTextblock);

                //canvasにtextBlockをセット
                canvas.Children.Add(newTextblock);
            }
            else
            {
                //対象のtextBlockを探す
                newTextblock = textBlockList.Where(tb => tb.Name == name).First();
                // Moves the existing block to point. The block stays in textBlockList and on the
                // canvas.
                Canvas.SetTop(newTextblock, point.Y);
                Canvas.SetLeft(newTextblock, point.X);

                //文字スケール設定用scaleTransform作る
                this.scaleTransform = new System.Windows.Media.ScaleTransform(0.5, 0.5);
                //文字スケール設定用Group作る
                System.Windows.Media.TransformGroup yggroup = new System.Windows.Media.TransformGroup();
                // The new ScaleTransform(0.5, 0.5) is also stored in the scaleTransform field. Any
                // later SetPoint update will scale its dot by this same half factor unless some
                // other update replaces the field first. With the default render origin, the scale
                // pulls toward the block's top-left corner, so the placed corner stays put.
                yggroup.Children.Add(this.scaleTransform);
                //Groupにより文字スケールを変形
                newTextblock.RenderTransform = yggroup;
            }

            // Returns the block it created or found, so a caller can go on styling it.
            return newTextblock;
        }

        /// <summary>
        /// Draws a filled black dot centred on center. Size is set once from radius on creation. An
        /// update only moves the dot and applies the shared scale.
        /// </summary>
        private void SetPoint(string name, System.Windows.Point center, double radius, bool setFlag, Canvas canvas, List<Ellipse> pointList)
        {
            Ellipse newEllipse;

            if (setFlag == true)
            {
                newEllipse = new Ellipse();
                newEllipse.Name = name;
                newEllipse.Fill = Brushes.Black;
                // Width and height are the diameter, so radius 3 gives a 6-by-6 ellipse.
                newEllipse.Width = radius * 2;
                newEllipse.Height = radius * 2;

                pointList.Add(newEllipse);

                canvas.Children.Add(newEllipse);

                // Offsets the top-left corner by radius so the dot is centred. For example, center
                // (50,40) with radius 3 puts the corner at (47,37).
                Canvas.SetTop(newEllipse, center.Y - radius);
                Canvas.SetLeft(newEllipse, center.X - radius);
            }
            else
            {
                //対象の楕円を探す
                newEllipse = pointList.Where(pt => pt.Name == name).First();

                //スケール設定用Group作る
                System.Windows.Media.TransformGroup ygroup = new System.Windows.Media.TransformGroup();
                // Reuses whatever ScaleTransform the field last held, set by SetTextblock (0.5) or
                // by one of the Sigama updates (radius/26). The dot's scale on update therefore
                // depends on which of those ran most recently.
                ygroup.Children.Add(this.scaleTransform);
                //Groupによりスケールを変形
                newEllipse.RenderTransform = ygroup;

                // Only the position changes on update. Width and Height stay as created, so a
                // different radius here shifts the corner but does not resize the dot.
                Canvas.SetTop(newEllipse, center.Y - radius);
                Canvas.SetLeft(newEllipse, center.X - radius);
            }
        }

        /// <summary>
        /// Creates a black arrow whose head length is one-eightieth of the rectangle's width, or
        /// reshapes an existing arrow through ModifyArrowLine. The update sizes the head at
        /// Width/180 instead. With Width 800, the head is 10 long when first drawn and about 4.44
        /// after an update.
        /// </summary>
        private void SetArrowLineBlack(string name, System.Windows.Point startPoint, System.Windows.Point endPoint, bool setFlag, Canvas canvas, Rectangle rectangle, List<Polygon> arrowLineList)
        {
            Polygon newPolygon;

            if (setFlag == true)
            {
                //矢印のPolygon作る
                newPolygon = DrawArrowLineBlack(name, startPoint, endPoint, rectangle.Width / 80);
                //ArrowLineListに追加
                arrowLineList.Add(newPolygon);
                //CanvasにArrowLineをセット
                canvas.Children.Add(newPolygon);
            }
            else
            {
                //対象のArrowLineを探す
                newPolygon = arrowLineList.Where(al => al.Name == name).First();
                //ArrowLineを変更する
                ModifyArrowLine(newPolygon, startPoint, endPoint, rectangle);
            }
        }

        /// <summary>
        /// Wrapper that draws a black arrow: stroke and fill are both black.
        /// </summary>
        public Polygon DrawArrowLineBlack(string name, System.Windows.Point startPoint, System.Windows.Point endPoint, double arrowLength)
        {
            return this.DrawArrowLine(name, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, arrowLength, Brushes.Black, Brushes.Black);
        }

        /// <summary>
        /// Coloured arrow whose head length on creation is Width/180, the same factor
        /// ModifyArrowLine uses. Its head size therefore stays the same across updates.
        /// ModifyArrowLine never touches the colours, so the brush matters only on creation.
        /// </summary>
        private void SetArrowLineWithStroke(string name, System.Windows.Point startPoint, System.Windows.Point endPoint, Brush brush, bool setFlag, Canvas canvas, Rectangle rectangle, List<Polygon> arrowLineList)
        {
            Polygon newPolygon;

            if (setFlag == true)
            {
                //矢印のPolygon作る
                newPolygon = DrawArrowLineWithStroke(name, startPoint, endPoint, rectangle.Width / 180, brush);
                //ArrowLineListに追加
                arrowLineList.Add(newPolygon);
                //CanvasにArrowLineをセット
                canvas.Children.Add(newPolygon);
            }
            else
            {
                //対象のArrowLineを探す
                newPolygon = arrowLineList.Where(al => al.Name == name).First();
                //ArrowLineを変更する
                ModifyArrowLine(newPolygon, startPoint, endPoint, rectangle);
            }
        }

        /// <summary>
        /// Wrapper that uses one brush for both the outline and the head fill.
        /// </summary>
        public Polygon DrawArrowLineWithStroke(string name, System.Windows.Point startPoint, System.Windows.Point endPoint, double arrowLength, System.Windows.Media.Brush brush)
        {
            return this.DrawArrowLine(name, startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, arrowLength, brush, brush);
        }

        /// <summary>
        /// 矢印グラフィックを作る
        /// </summary>
        /// <param name="name">Polygon名称</param>
        /// <param name="x1">始端X座標</param>
        /// <param name="y1">始端Y座標</param>
        /// <param name="x2">終端X座標</param>
        /// <param name="y2">終端Y座標</param>
        /// <param name="arrowLength">矢じりの長さ</param>
        /// <param name="Strokebrush">矢印の縁／親棒の色</param>
        /// <param name="Fillebrush">矢じり内部の色</param>
        public Polygon DrawArrowLine(string name, double x1, double y1, double x2, double y2, double arrowLength, Brush Strokebrush, Brush Fillebrush)
        {
            //始端 A
            Point pointA = new Point(x1, y1);
            //終端 B
            Point pointB = new Point(x2, y2);
            //直線AB
            double line_slope = Math.Atan((y2 - y1) / (x2 - x1));
            //AからCへの傾角
            double Theta = 15.0 * (Math.PI / 180.0);
            //C点から横軸の角度
            double theta1 = line_slope - Theta;
            // Math.Atan returns only angles between -90 and +90 degrees, so the line angle loses
            // its left-or-right direction. The two head edges sit 15 degrees either side of it. A
            // vertical line gives plus or minus infinity in the division, which Atan maps to plus
            // or minus 90 degrees, and the head is still drawn back along the line.
            double theta2 = line_slope + Theta;
            // Restores the direction Atan dropped. When B lies right of A (or directly above or
            // below it), the offsets are subtracted so the head points back toward A. When B lies
            // left of A, they are added.
            int vector;
            if (x2 < x1)
                vector = 1;
            else
                vector = -1;
            //矢じりの頂点C
            double pointCx = x2 + vector * arrowLength * Math.Cos(theta1);
            // For example, A=(0,0), B=(100,0) and arrowLength 10 give angle 0 and vector -1. C is
            // then (100-10·cos(-15°), 0-10·sin(-15°)) ≈ (90.34, 2.59).
            double pointCy = y2 + vector * arrowLength * Math.Sin(theta1);

            //矢じりの頂点D
            double pointDx = x2 + vector * arrowLength * Math.Cos(theta2);
            // D mirrors C across the line. In the same example, D ≈ (90.34, -2.59), so C, B and D
            // form a head 10 long and about 5.18 wide.
            double pointDy = y2 + vector * arrowLength * Math.Sin(theta2);

            Point pointC = new Point(pointCx, pointCy);
            Point pointD = new Point(pointDx, pointDy);
            //Arrow座標作る
            Point[] polyPoints = new Point[5] { pointA, pointB, pointC, pointD, pointB };
            //Arrow作る

            Polygon myPolygon = new Polygon()
            {
                Name = name,
                Stroke = Strokebrush,
                StrokeThickness = 2,
                StrokeLineJoin = PenLineJoin.Round,
                Fill = Fillebrush
            };


            // Points go A, B, C, D, B, and the polygon closes back to A. The shaft is an edge
            // traced out and back with no area, so only triangle B-C-D is filled with the fill
            // brush while the stroke draws both shaft and head.
            for (int i = 0; i < polyPoints.Length; i++)
            {
                myPolygon.Points.Add(polyPoints[i]);
            }
            // The polygon is returned without being added to any canvas. The Set* callers add it
            // to their list and to the canvas.
            return myPolygon;
        }

        /// <summary>
        /// 矢印直線を変更する
        /// </summary>
        /// <param name="myPolygon">変形対象のPolygon</param>
        /// <param name="startPoint">始端座標</param>
        /// <param name="endPoint">終端座標</param>
        public void ModifyArrowLine(Polygon myPolygon, System.Windows.Point startPoint, System.Windows.Point endPoint, System.Windows.Shapes.Rectangle rectangle)
        {
            //始端 A
            Point pointA = startPoint;
            //終端 B
            Point pointB = endPoint;
            //A点座標
            double x1 = startPoint.X;
            double y1 = startPoint.Y;
            //B点座標
            double x2 = endPoint.X;
            double y2 = endPoint.Y;
            // Head length is recomputed from the rectangle's current width, one-hundred-eightieth
            // of it. An arrow first drawn by SetArrowLineBlack (Width/80) gets a smaller head
            // after its first update.
            double l = rectangle.Width / 180;

            //直線AB
            double line_slope = Math.Atan((y2 - y1) / (x2 - x1));
            //AからCへの傾角
            double Theta = 15.0 * (Math.PI / 180.0);
            //C点から横軸の角度
            double theta1 = line_slope - Theta;
            double theta2 = line_slope + Theta;
            // Same direction rule as in DrawArrowLine: add the offsets when B lies left of A,
            // otherwise subtract them, so the head stays at B pointing back toward A.
            int vector;
            if (x2 < x1)
                vector = 1;
            else
                vector = -1;
            //矢じりの頂点C
            double pointCx = x2 + vector * l * Math.Cos(theta1);
            // The head vertices use the same formulas as DrawArrowLine, with l in place of
            // arrowLength.
            double pointCy = y2 + vector * l * Math.Sin(theta1);

            //矢じりの頂点D
            double pointDx = x2 + vector * l * Math.Cos(theta2);
            double pointDy = y2 + vector * l * Math.Sin(theta2);

            Point pointC = new Point(pointCx, pointCy);
            Point pointD = new Point(pointDx, pointDy);
            //Arrow座標作る
            Point[] polyPoints = new Point[5] { pointA, pointB, pointC, pointD, pointB };
            //Arrow作る
            myPolygon.Points.Clear();
            // Clears the existing point collection and refills it in the same A, B, C, D, B order.
            // The polygon object, its name, brushes and its place in the list and canvas are kept.
            for (int i = 0; i < polyPoints.Length; i++)
            {
                myPolygon.Points.Add(polyPoints[i]);
            }

        }

        /// <summary>
        /// Creates a black arc from startPoint to endPoint with the given x and y radii, or
        /// reshapes the arc with this name. Both branches use a small, counter-clockwise, unrotated
        /// arc, so the bend direction is fixed and callers cannot change it.
        /// </summary>
        private void SetArc(string name, Point startPoint, Point endPoint, System.Windows.Size size, bool setFlag, Canvas canvas, List<Path> pathList)
        {
            Path newArc;

            if (setFlag == true)
            {
                // The name is set after DrawArc returns, because DrawArc does not take one.
                newArc = this.DrawArc(startPoint, endPoint, size, 0.0, false, System.Windows.Media.SweepDirection.Counterclockwise, true);
                newArc.Name = name;
                //pathListに追加
                pathList.Add(newArc);
                //canvasにpathをセット
                canvas.Children.Add(newArc);
            }
            else
            {
                //対象のpathを探す
                newArc = pathList.Where(pt => pt.Name == name).First();

                // ModifyArc replaces the whole geometry and also resets the stroke to black with
                // thickness 2.
                this.ModifyArc(newArc, startPoint, endPoint, size);
            }
        }

        /// <summary>
        /// Draws an unfilled black ellipse, or resizes and moves the one with this name.
        /// </summary>
        private void SetEllipse(string name, Point center, double width, double height, bool setFlag, Canvas canvas, List<Ellipse> ellipseList)
        {
            Ellipse newEllipse;

            if (setFlag == true)
            {
                newEllipse = new Ellipse();
                newEllipse.Name = name;
                newEllipse.Width = width;
                newEllipse.Height = height;
                newEllipse.Stroke = Brushes.Black;
                newEllipse.StrokeThickness = 2;

                // Despite its name, center is applied as the top-left corner. With center (10,20),
                // width 40 and height 30, the ellipse covers x 10–50 and y 20–50.
                Canvas.SetLeft(newEllipse, center.X);
                Canvas.SetTop(newEllipse, center.Y);

                //ellipseListに追加
                ellipseList.Add(newEllipse);
                //canvasに楕円をセット
                canvas.Children.Add(newEllipse);
            }
            else
            {
                //対象の楕円を探す
                newEllipse = ellipseList.Where(ell => ell.Name == name).First();

                // Update changes both size and position, unlike SetPoint, whose update only moves
                // the dot.
                newEllipse.Width = width;
                newEllipse.Height = height;
                Canvas.SetLeft(newEllipse, center.X);
                Canvas.SetTop(newEllipse, center.Y);
            }
        }

        /// <summary>
        /// Builds a Path whose geometry is one figure: a single ArcSegment from startPoint to
        /// endPoint. Stroke is black with thickness 2. The path is returned unnamed and not yet on
        /// a canvas.
        /// </summary>
        public System.Windows.Shapes.Path DrawArc(Point startPoint, Point endPoint, System.Windows.Size size, double rotationAngle, bool isLargeArc, SweepDirection sweepDirection, bool isStroked)
        {
            System.Windows.Shapes.Path newArc = new System.Windows.Shapes.Path();
            PathGeometry pathGeo = new PathGeometry();
            PathFigure pFig = new PathFigure();
            pFig.StartPoint = startPoint;
            pathGeo.Figures.Add(pFig);
            // size holds the x and y radii. rotationAngle tilts the ellipse the arc lies on, so it
            // only matters when the radii differ. isLargeArc chooses the longer of the two
            // possible arcs. sweepDirection chooses which side the arc bulges toward.
            ArcSegment arcSeg = new ArcSegment(endPoint, size, rotationAngle, isLargeArc, sweepDirection, isStroked);
            pFig.Segments.Add(arcSeg);
            newArc.Data = pathGeo;
            newArc.Stroke = System.Windows.Media.Brushes.Black;
            newArc.StrokeThickness = 2;
            return newArc;
        }
        /// <summary>
        /// Gives an existing Path a new single-arc geometry with fixed small, counter-clockwise,
        /// unrotated settings, then returns the same Path object.
        /// </summary>
        public System.Windows.Shapes.Path ModifyArc(System.Windows.Shapes.Path arc, Point startPoint, Point endPoint, System.Windows.Size size)
        {
            // A fresh PathGeometry replaces arc.Data as a whole rather than editing the old
            // segment.
            PathGeometry pathGeo = new PathGeometry();
            PathFigure pFig = new PathFigure();
            pFig.StartPoint = startPoint;
            pathGeo.Figures.Add(pFig);
            ArcSegment arcSeg = new ArcSegment(endPoint, size, 0.0, false, SweepDirection.Counterclockwise, true);
            pFig.Segments.Add(arcSeg);
            arc.Data = pathGeo;
            // Stroke and thickness are reset on every update, so any other colour set on this path
            // is replaced by black.
            arc.Stroke = System.Windows.Media.Brushes.Black;
            arc.StrokeThickness = 2;

            return arc;
        }

        /// <summary>
        /// 接点を書く-2023.10.27
        /// </summary>
        /// <param name="name">接点の名称</param>
        /// <param name="textBlock">接点の記号</param>
        /// <param name="center">接点をの中心座標</param>
        /// <param name="radius">接点の半径</param>
        /// <param name="fontSize">記号の字サイズ</param>
        /// <param name="setFlag">true=新設/false=更新</param>
        /// <param name="canvas"></param>
        /// <param name="sigamaList"></param>
        public void SetSigama(string name, string textBlock, System.Windows.Point center, double radius, int fontSize, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
        {
            // Creating a symbol is left to the GARLATIXSigama constructor. The update branch lays
            // the parts out here, treating radius as the diameter of the circle.
            double x = center.X;
            double y = center.Y;
            GARLATIXSigama newSigama;

            if (setFlag == true)
            {
                // The new object goes into sigamaList first, so a later update with setFlag false
                // can find it by its Name.
                newSigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize);

                sigamaList.Add(newSigama);

                //canvasに接点をセット
                canvas.Children.Add(newSigama.TBlock);
                // The ellipse is added after the text block, so with equal z-index the ellipse
                // draws over the text.
                canvas.Children.Add(newSigama.Ellipse);
            }
            else
            {
                //対象の接点を探す
                newSigama = sigamaList.Where(s => s.Name == name).First();

                // Only Center, the ellipse size, the connectors and the text placement change. The
                // text string and fontSize are not reapplied on update.
                newSigama.Center = center;
                // Ellipse width and height are set to radius itself, so radius acts as the
                // diameter and the ± radius/2 offsets below land on the circle's edge.
                newSigama.Ellipse.Width = radius;
                newSigama.Ellipse.Height = radius;
                // The four connector points are the top, bottom, left and right of the circle. For
                // example, center (100,100) with radius 26 gives U (100,87), D (100,113), L
                // (87,100) and R (113,100).
                newSigama.UConnecter = new System.Windows.Point(center.X, center.Y - radius * 1.0 / 2.0);
                newSigama.DConnecter = new System.Windows.Point(center.X, center.Y + radius * 1.0 / 2.0);
                newSigama.LConnecter = new System.Windows.Point(center.X - radius * 1.0 / 2.0, center.Y);
                newSigama.RConnecter = new System.Windows.Point(center.X + radius * 1.0 / 2.0, center.Y);

                //文字スケール設定用scaleTransform作る
                this.scaleTransform = new System.Windows.Media.ScaleTransform(radius / 26.0, radius / 26.0);
                //文字スケール設定用Group作る
                System.Windows.Media.TransformGroup yggroup = new System.Windows.Media.TransformGroup();
                // The text scale is radius/26, so radius 26 draws the text at its created size and
                // radius 52 at double. The transform is also stored in the shared field that later
                // SetPoint updates reuse.
                yggroup.Children.Add(this.scaleTransform);
                //Groupにより文字スケールを変形
                newSigama.TBlock.RenderTransform = yggroup;

                // Text sits at radius/6 left and radius/3 above the centre, and the ellipse's
                // corner sits at radius/2 up and left. With center (100,100) and radius 26, the
                // text goes to about (95.67, 91.33) and the ellipse corner to (87,87).
                Canvas.SetLeft(newSigama.TBlock, x - radius * 1.0 / 6.0);
                Canvas.SetTop(newSigama.TBlock, y - radius * 1.0 / 3.0);
                Canvas.SetLeft(newSigama.Ellipse, x - radius * 1.0 / 2.0);
                Canvas.SetTop(newSigama.Ellipse, y - radius * 1.0 / 2.0);
            }
        }

        /// <summary>
        /// 各色接点を書く-2023.11.8
        /// </summary>
        /// <param name="name">接点の名称</param>
        /// <param name="textBlock">接点の記号</param>
        /// <param name="center">接点をの中心座標</param>
        /// <param name="radius">接点の半径</param>
        /// <param name="fontSize">記号の字サイズ</param>
        /// <param name="setFlag">true=新設/false=更新</param>
        /// <param name="canvas"></param>
        /// <param name="sigamaList"></param>
        public void SetSigamaWithStroke(string name, string textBlock, System.Windows.Point center, double radius, int fontSize, Brush brush, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
        {
            // Same layout as SetSigama, but the brush is passed to the constructor. The update
            // branch never reapplies the brush, so colour is fixed at creation.
            double x = center.X;
            double y = center.Y;
            GARLATIXSigama newSigama;

            if (setFlag == true)
            {
                // This constructor overload takes the brush. Everything after creation matches
                // SetSigama.
                newSigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize, brush);

                sigamaList.Add(newSigama);

                //canvasに接点をセット
                canvas.Children.Add(newSigama.TBlock);
                canvas.Children.Add(newSigama.Ellipse);
            }
            else
            {
                //対象の接点を探す
                newSigama = sigamaList.Where(s => s.Name == name).First();

                // Update steps are the same as SetSigama: resize the circle to radius, recompute
                // the edge connectors, rescale the text and move both parts.
                newSigama.Center = center;
                newSigama.Ellipse.Width = radius;
                newSigama.Ellipse.Height = radius;
                newSigama.UConnecter = new System.Windows.Point(center.X, center.Y - radius * 1.0 / 2.0);
                newSigama.DConnecter = new System.Windows.Point(center.X, center.Y + radius * 1.0 / 2.0);
                newSigama.LConnecter = new System.Windows.Point(center.X - radius * 1.0 / 2.0, center.Y);
                newSigama.RConnecter = new System.Windows.Point(center.X + radius * 1.0 / 2.0, center.Y);

                //文字スケール設定用scaleTransform作る
                this.scaleTransform = new System.Windows.Media.ScaleTransform(radius / 26.0, radius / 26.0);
                //文字スケール設定用Group作る
                System.Windows.Media.TransformGroup yggroup = new System.Windows.Media.TransformGroup();
                // Replaces the shared scaleTransform field with radius/26, the same side effect
                // SetSigama's update has.
                yggroup.Children.Add(this.scaleTransform);
                //Groupにより文字スケールを変形
                newSigama.TBlock.RenderTransform = yggroup;

                // Same offsets as SetSigama, so both kinds of symbol line up when given the same
                // center and radius.
                Canvas.SetLeft(newSigama.TBlock, x - radius * 1.0 / 6.0);
                Canvas.SetTop(newSigama.TBlock, y - radius * 1.0 / 3.0);
                Canvas.SetLeft(newSigama.Ellipse, x - radius * 1.0 / 2.0);
                Canvas.SetTop(newSigama.Ellipse, y - radius * 1.0 / 2.0);
            }
        }

        /// <summary>
        /// 交直流接点を書く-2023.11.8
        /// </summary>
        /// <param name="name">接点の名称</param>
        /// <param name="textBlock">接点の記号</param>
        /// <param name="center">接点をの中心座標</param>
        /// <param name="radius">接点の半径</param>
        /// <param name="fontSize">記号の字サイズ</param>
        /// <param name="setFlag">true=新設/false=更新</param>
        /// <param name="canvas"></param>
        /// <param name="sigamaList"></param>
        public void SetAcDcVac(string name, string textBlock, System.Windows.Point center, double radius, int fontSize, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
        {
            // Like SetSigama, but the symbol also has two arcs, Path1 and Path2, which the update
            // redraws inside the circle. The text is placed below and to the left of the circle
            // instead of inside it.
            double x = center.X;
            double y = center.Y;
            GARLATIXSigama newSigama;

            if (setFlag == true)
            {
                // The constructor is called without a brush. The arcs' colour is whatever the
                // constructor or ModifyArc gives them.
                newSigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize);

                sigamaList.Add(newSigama);

                //canvasに接点をセット
                canvas.Children.Add(newSigama.TBlock);
                canvas.Children.Add(newSigama.Ellipse);
                // Both arc paths are added after the ellipse, so they draw on top of it.
                canvas.Children.Add(newSigama.Path1);
                canvas.Children.Add(newSigama.Path2);
            }
            else
            {
                //対象の接点を探す
                newSigama = sigamaList.Where(s => s.Name == name).First();

                newSigama.Center = center;
                newSigama.Ellipse.Width = radius;
                newSigama.Ellipse.Height = radius;
                newSigama.UConnecter = new System.Windows.Point(center.X, center.Y - radius * 1.0 / 2.0);
                newSigama.DConnecter = new System.Windows.Point(center.X, center.Y + radius * 1.0 / 2.0);
                newSigama.LConnecter = new System.Windows.Point(center.X - radius * 1.0 / 2.0, center.Y);
                newSigama.RConnecter = new System.Windows.Point(center.X + radius * 1.0 / 2.0, center.Y);

                // The first arc runs from radius/3 left of centre to the centre with radii
                // radius/6. Its chord is exactly twice its radius, so it is a half circle. With
                // radius 30, it runs from x-10 to x with radius 5.
                newSigama.ModifyArc(newSigama.Path1, new Point(center.X - radius * 1.0 / 3.0, center.Y), center, new System.Windows.Size(radius * 1.0 / 6.0, radius * 1.0 / 6.0), System.Windows.Media.SweepDirection.Clockwise);
                // The second half circle runs from the centre to radius/3 right, with the opposite
                // sweep. It therefore bulges to the other side of the first, and together they
                // form an S-shaped curve through the centre.
                newSigama.ModifyArc(newSigama.Path2, center, new Point(center.X + radius * 1.0 / 3.0, center.Y), new System.Windows.Size(radius * 1.0 / 6.0, radius * 1.0 / 6.0), System.Windows.Media.SweepDirection.Counterclockwise);

                //文字スケール設定用scaleTransform作る
                this.scaleTransform = new System.Windows.Media.ScaleTransform(radius / 26.0, radius / 26.0);
                //文字スケール設定用Group作る
                System.Windows.Media.TransformGroup yggroup = new System.Windows.Media.TransformGroup();
                // Replaces the shared scale field with radius/26, as the other symbol updates do.
                yggroup.Children.Add(this.scaleTransform);
                //Groupにより文字スケールを変形
                newSigama.TBlock.RenderTransform = yggroup;

                // Text goes one full radius left of centre and radius/2 below it, outside the
                // circle of diameter radius. For example, center (100,100) with radius 30 puts the
                // text at (70,115).
                Canvas.SetLeft(newSigama.TBlock, x - radius * 1.0 / 1.0);
                Canvas.SetTop(newSigama.TBlock, y + radius * 1.0 / 2.0);
                Canvas.SetLeft(newSigama.Ellipse, x - radius * 1.0 / 2.0);
                Canvas.SetTop(newSigama.Ellipse, y - radius * 1.0 / 2.0);
            }
        }

        /// <summary>
        /// 接点を書く
        /// </summary>
        /// <param name="name">接点の名称</param>
        /// <param name="textBlock">接点の記号</param>
        /// <param name="center">接点をの中心座標</param>
        /// <param name="radius">接点の半径</param>
        /// <param name="fontSize">記号の字サイズ</param>
        /// <param name="setFlag">true=新設/false=更新</param>
        /// <param name="canvas"></param>
        /// <param name="sigamaList"></param>
        public void SetAcDcX(string name, string textBlock, System.Windows.Point center, double radius, int fontSize, Brush brush, bool setFlag, Canvas canvas, List<GARLATIXSigama> sigamaList)
        {
            // Draws a circle crossed by two diagonal lines, X1 and X2. On creation only the
            // ellipse and the two lines go onto the canvas. The text block is never added, and
            // this method never touches the shared scale field.
            double x = center.X;
            double y = center.Y;
            GARLATIXSigama newSigama;

            if (setFlag == true)
            {
                // Built with the caller's brush. The update branch never reapplies the brush.
                newSigama = new GARLATIXSigama(name, textBlock, center, radius, fontSize, brush);

                sigamaList.Add(newSigama);

                //canvasに接点をセット
                canvas.Children.Add(newSigama.Ellipse);
                // X1 and X2 are added after the ellipse, so the cross draws over the circle.
                canvas.Children.Add(newSigama.X1);
                canvas.Children.Add(newSigama.X2);
            }
            else
            {
                //対象の接点を探す
                newSigama = sigamaList.Where(s => s.Name == name).First();

                // Resizes the circle to diameter radius and recomputes the four edge connectors,
                // as the other symbol updates do.
                newSigama.Center = center;
                newSigama.Ellipse.Width = radius;
                newSigama.Ellipse.Height = radius;
                newSigama.UConnecter = new System.Windows.Point(center.X, center.Y - radius * 1.0 / 2.0);
                newSigama.DConnecter = new System.Windows.Point(center.X, center.Y + radius * 1.0 / 2.0);
                newSigama.LConnecter = new System.Windows.Point(center.X - radius * 1.0 / 2.0, center.Y);
                newSigama.RConnecter = new System.Windows.Point(center.X + radius * 1.0 / 2.0, center.Y);

                // Each end of the diagonal is offset by radius·√2/4 on both axes, which puts it
                // radius/2 from the centre, exactly on the circle. With radius 40, the offset is
                // about 14.14. This line runs from the top-left of the circle to the bottom-right.
                newSigama.ModifyPath(newSigama.X1, new Point(center.X - radius * Math.Sqrt(2) / 4.0, center.Y - radius * Math.Sqrt(2) / 4.0),
                    new Point[]{new Point(center.X + radius * Math.Sqrt(2) / 4.0, center.Y + radius * Math.Sqrt(2) / 4.0)});
                // The second diagonal runs from the bottom-left to the top-right with the same
                // offsets, completing the cross.
                newSigama.ModifyPath(newSigama.X2, new Point(center.X - radius * Math.Sqrt(2) / 4.0, center.Y + radius * Math.Sqrt(2) / 4.0),
                    new Point[]{new Point(center.X + radius * Math.Sqrt(2) / 4.0, center.Y - radius * Math.Sqrt(2) / 4.0)});

                // Moves the circle so it stays centred on center. The lines need no move because
                // ModifyPath already gave them absolute coordinates.
                Canvas.SetLeft(newSigama.Ellipse, x - radius * 1.0 / 2.0);
                Canvas.SetTop(newSigama.Ellipse, y - radius * 1.0 / 2.0);
            }
        }


        #endregion
    }
}
