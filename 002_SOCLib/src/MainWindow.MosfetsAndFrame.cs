/*
 * Draws and repositions MOSFET symbols and a fixed frame on the topology canvas, and picks which
 * topology drawing routine runs for the selected scheme. SetDiagram clears Canvas_Scheme and every
 * sche list, adds the frame rectangle, then calls SetSchDiagram(true), which dispatches on the
 * selected scheme's Name or ID. The two MOSFET helpers share a create-or-update pattern. With
 * setFlag true they build a GARLATIXMosfet, append it to the caller's list and add its shapes to
 * the canvas. With setFlag false they look up the existing one by name and recompute its
 * connectors and geometry, so an entry must be created before it can be updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace SOCLib
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        #region 拓扑图绘图相关方法
        /// <summary>
        /// Places a vertically oriented MOSFET symbol whose connectors sit straight above and below
        /// center; tbLeft puts the main label to the left, otherwise to the lower right, and
        /// addName1 controls the second label. Label scaling and placement at the end run for both
        /// the create and the update path.
        /// </summary>
        public void SetAcDcMosfet(string name, string name1, Point center, double height, bool tbLeft, bool addName1, bool setFlag, Canvas canvas, List<GARLATIXMosfet> mosfetList)
        {
            double x = center.X;
            double y = center.Y;
            GARLATIXMosfet temMosfet;
            // True means first-time creation: the object is appended to mosfetList and its
            // elements added to the canvas once; calling again with true for the same name adds a
            // second entry and a second set of shapes.
            if (setFlag)//添加绘图信息
            {
                temMosfet = new GARLATIXMosfet(name, name1, center, height);
                mosfetList.Add(temMosfet);//运算用数据
                temMosfet.TBlock.Width = height;
                temMosfet.TBlock.FontSize = 8;
                canvas.Children.Add(temMosfet.TBlock);//界面显示用
                // TBlock1 is only put on the canvas when addName1 is set, and the later
                // positioning step uses the same flag, so callers should pass the same addName1
                // value on every call for one MOSFET.
                if (addName1)
                    canvas.Children.Add(temMosfet.TBlock1);
                canvas.Children.Add(temMosfet.Path1);
                canvas.Children.Add(temMosfet.Path2);
                canvas.Children.Add(temMosfet.Path3);
                canvas.Children.Add(temMosfet.Path4);
                canvas.Children.Add(temMosfet.Path5);
                canvas.Children.Add(temMosfet.Path6);
                canvas.Children.Add(temMosfet.Path7);
                canvas.Children.Add(temMosfet.Path8);
                canvas.Children.Add(temMosfet.polygon1);
                canvas.Children.Add(temMosfet.polygon2);
            }
            else//检索绘图信息
            {
                // Takes the first entry whose Name matches; First throws InvalidOperationException
                // when nothing matches, so the MOSFET must have been created with setFlag true
                // before an update call.
                temMosfet = mosfetList.Where(mos => mos.Name == name).First();

                temMosfet.Center = center;
                temMosfet.Height = height;
                // With center (100, 200) and height 40 the connectors land at (100, 180) and (100,
                // 220).
                temMosfet.UConnecter = new Point(center.X, center.Y - height * 1 / 2);
                temMosfet.DConnecter = new Point(center.X, center.Y + height * 1 / 2);

                // All offsets are fractions of height with height written first, so each product
                // is computed in double; written as 17/32 * height the integer division would
                // yield 0. Each ModifyPath call receives a start point and an array of further
                // points.
                temMosfet.ModifyPath(temMosfet.Path1, new Point(center.X - height * 3 / 4, center.Y + height * 1 / 4), new Point[] {
                new Point(center.X - height * 17/32, center.Y + height * 1 / 4),new Point(center.X - height * 17/32, center.Y - height * 1 / 4)});
                temMosfet.ModifyPath(temMosfet.Path2, new Point(center.X - height * 15 / 32, center.Y - height * 4 / 12), new Point[] {
                new Point(center.X - height * 15 / 32, center.Y - height * 2 / 12)});
                temMosfet.ModifyPath(temMosfet.Path3, new Point(center.X - height * 15 / 32, center.Y - height * 1 / 12), new Point[] {
                new Point(center.X - height * 15 / 32, center.Y + height * 1 / 12)});
                temMosfet.ModifyPath(temMosfet.Path4, new Point(center.X - height * 15 / 32, center.Y + height * 2 / 12), new Point[] {
                new Point(center.X - height * 15 / 32, center.Y + height * 4 / 12)});
                temMosfet.ModifyPath(temMosfet.Path5, new Point(center.X - height * 15 / 32, center.Y - height * 1 / 4), new Point[] {
                new Point(center.X - height * 1 / 4, center.Y - height * 1 / 4),new Point(center.X - height * 1 / 4, center.Y - height * 1 / 2),
                new Point(center.X + height * 1 / 4, center.Y - height * 1 / 2),new Point(center.X + height * 1 / 4, center.Y - height * 1 / 12)});
                temMosfet.ModifyPath(temMosfet.Path6, new Point(center.X + height * 1 / 12, center.Y - height * 1 / 12), new Point[] {
                new Point(center.X + height * 5 / 12, center.Y - height * 1 / 12)});
                temMosfet.ModifyPath(temMosfet.Path7, new Point(center.X - height * 15 / 32, center.Y + height * 1 / 4), new Point[] {
                new Point(center.X - height * 1 / 4, center.Y + height * 1 / 4),new Point(center.X - height * 1 / 4, center.Y + height * 1 / 2),
                new Point(center.X + height * 1 / 4, center.Y + height * 1 / 2)});
                temMosfet.ModifyPath(temMosfet.Path8, new Point(center.X - height * 1 / 4, center.Y + height * 1 / 4), new Point[] {
                new Point(center.X - height * 1 / 4, center.Y)});
                // The last argument differs per arrow: height/5 for polygon1 and height/16 for
                // polygon2, i.e. 8 and 2.5 at height 40.
                temMosfet.ModifyArrowLine(temMosfet.polygon1, new Point(center.X + height * 1 / 4, center.Y + height * 1 / 2), new Point(center.X + height * 1 / 4, center.Y - height * 1 / 12), height * 1 / 5);
                temMosfet.ModifyArrowLine(temMosfet.polygon2, new Point(center.X - height * 1 / 4, center.Y), new Point(center.X - height * 15 / 32, center.Y), height * 1 / 16);

            }
            // Labels scale linearly with the symbol: height 30 keeps them at their FontSize 8
            // size, height 60 doubles them. The scaleTransform field is replaced on every call, so
            // it only holds the transform of the most recent MOSFET.
            scaleTransform = new ScaleTransform(height / 30, height / 30);//字符串整体变为height/30的比例
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);
            temMosfet.TBlock.RenderTransform = transformGroup;

            // For center (100, 200) and height 40 the left label's top-left corner is about (33.3,
            // 193.3); the other case puts it at about (120, 213.3).
            if (tbLeft)
            {
                Canvas.SetLeft(temMosfet.TBlock, x - height * 10 / 6);
                Canvas.SetTop(temMosfet.TBlock, y - height * 1 / 6 - 0);
            }
            else
            {
                Canvas.SetLeft(temMosfet.TBlock, x + height * 3 / 6);
                Canvas.SetTop(temMosfet.TBlock, y + height * 1 / 3 + 0);
            }
            if (addName1)
            {
                // TBlock1 shares the transform group with TBlock and is placed 2.3 heights above
                // center, e.g. top 108 for center y 200 and height 40.
                temMosfet.TBlock1.RenderTransform = transformGroup;
                Canvas.SetLeft(temMosfet.TBlock1, x - height * 3 / 6);
                Canvas.SetTop(temMosfet.TBlock1, y - height * 2.3 + 0);

            }
        }
        /// <summary>
        /// Same create-or-update flow as SetAcDcMosfet, but the constructor receives an extra
        /// argument 1 and the symbol is turned a quarter turn, with the connectors left and right
        /// of center.
        /// </summary>
        public void SetLLCMosfet(string name, string name1, Point center, double height, bool tbLeft, bool addName1, bool setFlag, Canvas canvas, List<GARLATIXMosfet> mosfetList)
        {
            double x = center.X;
            double y = center.Y;
            GARLATIXMosfet temMosfet;
            if (setFlag)//添加绘图信息
            {
                temMosfet = new GARLATIXMosfet(name, name1, center, height, 1);
                mosfetList.Add(temMosfet);//运算用数据
                temMosfet.TBlock.Width = height;
                temMosfet.TBlock.FontSize = 8;
                canvas.Children.Add(temMosfet.TBlock);//界面显示用
                if (addName1)
                    canvas.Children.Add(temMosfet.TBlock1);
                canvas.Children.Add(temMosfet.Path1);
                canvas.Children.Add(temMosfet.Path2);
                canvas.Children.Add(temMosfet.Path3);
                canvas.Children.Add(temMosfet.Path4);
                canvas.Children.Add(temMosfet.Path5);
                canvas.Children.Add(temMosfet.Path6);
                canvas.Children.Add(temMosfet.Path7);
                canvas.Children.Add(temMosfet.Path8);
                canvas.Children.Add(temMosfet.polygon1);
                canvas.Children.Add(temMosfet.polygon2);
            }
            else//检索绘图信息
            {
                temMosfet = mosfetList.Where(mos => mos.Name == name).First();

                temMosfet.Center = center;
                temMosfet.Height = height;
                // With center (100, 200) and height 40 the connectors land at (80, 200) and (120,
                // 200).
                temMosfet.UConnecter = new Point(center.X - height * 1 / 2, center.Y);
                temMosfet.DConnecter = new Point(center.X + height * 1 / 2, center.Y);

                // Every offset here is the AC/DC offset (dx, dy) mapped to (dy, -dx); for example
                // Path1's start moves from (-3/4, 1/4) to (1/4, 3/4) in units of height. Changing
                // a shape in one method without the matching change in the other makes the two
                // symbols differ.
                temMosfet.ModifyPath(temMosfet.Path1, new Point(center.X + height * 1 / 4, center.Y + height * 3 / 4), new Point[] {
                new Point(center.X + height * 1 / 4, center.Y + height * 17/32),new Point(center.X - height * 1 / 4, center.Y + height * 17/32)});
                temMosfet.ModifyPath(temMosfet.Path2, new Point(center.X - height * 4 / 12, center.Y + height * 15 / 32), new Point[] {
                new Point(center.X - height * 2 / 12, center.Y + height * 15 / 32)});
                temMosfet.ModifyPath(temMosfet.Path3, new Point(center.X - height * 1 / 12, center.Y + height * 15 / 32), new Point[] {
                new Point(center.X + height * 1 / 12, center.Y + height * 15 / 32)});
                temMosfet.ModifyPath(temMosfet.Path4, new Point(center.X + height * 2 / 12, center.Y + height * 15 / 32), new Point[] {
                new Point(center.X + height * 4 / 12, center.Y + height * 15 / 32)});
                temMosfet.ModifyPath(temMosfet.Path5, new Point(center.X - height * 1 / 4, center.Y + height * 15 / 32), new Point[] {
                new Point(center.X - height * 1 / 4, center.Y + height * 1 / 4),new Point(center.X - height * 1 / 2, center.Y + height * 1 / 4),
                new Point(center.X - height * 1 / 2, center.Y - height * 1 / 4),new Point(center.X - height * 1 / 12, center.Y - height * 1 / 4)});
                temMosfet.ModifyPath(temMosfet.Path6, new Point(center.X - height * 1 / 12, center.Y - height * 1 / 12), new Point[] {
                new Point(center.X - height * 1 / 12, center.Y - height * 5 / 12)});
                temMosfet.ModifyPath(temMosfet.Path7, new Point(center.X + height * 1 / 4, center.Y + height * 15 / 32), new Point[] {
                new Point(center.X + height * 1 / 4, center.Y + height * 1 / 4),new Point(center.X + height * 1 / 2, center.Y + height * 1 / 4),
                new Point(center.X + height * 1 / 2, center.Y - height * 1 / 4)});
                temMosfet.ModifyPath(temMosfet.Path8, new Point(center.X + height * 1 / 4, center.Y + height * 1 / 4), new Point[] {
                new Point(center.X, center.Y + height * 1 / 4)});
                // The arrow sizes are height/5 and height/16, the same as in SetAcDcMosfet.
                temMosfet.ModifyArrowLine(temMosfet.polygon1, new Point(center.X + height * 1 / 2, center.Y - height * 1 / 4), new Point(center.X - height * 1 / 12, center.Y - height * 1 / 4), height * 1 / 5);
                temMosfet.ModifyArrowLine(temMosfet.polygon2, new Point(center.X, center.Y + height * 1 / 4), new Point(center.X, center.Y + height * 15 / 32), height * 1 / 16);

            }
            scaleTransform = new ScaleTransform(height / 30, height / 30);//字符串整体变为height/30的比例
            TransformGroup transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);
            temMosfet.TBlock.RenderTransform = transformGroup;

            // Here tbLeft does not move the label sideways: both cases keep left at x - height/2,
            // and true puts the label 5/6 of a height below center, false 5/6 above.
            if (tbLeft)
            {
                Canvas.SetLeft(temMosfet.TBlock, x - height * 3 / 6);
                Canvas.SetTop(temMosfet.TBlock, y + height * 5 / 6 + 0);
            }
            else
            {
                Canvas.SetLeft(temMosfet.TBlock, x - height * 3 / 6);
                Canvas.SetTop(temMosfet.TBlock, y - height * 5 / 6 + 0);
            }
            if (addName1)
            {
                // TBlock1 uses the same placement as in SetAcDcMosfet, 2.3 heights above center.
                temMosfet.TBlock1.RenderTransform = transformGroup;
                Canvas.SetLeft(temMosfet.TBlock1, x - height * 3 / 6);
                Canvas.SetTop(temMosfet.TBlock1, y - height * 2.3 + 0);

            }
        }
        /// <summary>
        /// 设置拓扑图元素
        /// </summary>
        private void SetDiagram()
        {
            //初始化拓扑图对象
            Canvas_Scheme.Children.Clear();
            // The lists are emptied together with the canvas because SetSchDiagram(true) appends
            // fresh entries; leftover entries would be matched first by later name lookups while
            // their shapes are no longer on the canvas.
            scheMosfetList.Clear();
            scheInductanceList.Clear();
            scheTransformerList.Clear();
            scheCapacityList.Clear();
            scheCoilList.Clear();
            scheLabelBoxList.Clear();
            scheTriangleList.Clear();
            schlSigamaList.Clear();
            scheArrowLineList.Clear();
            schePathList.Clear();
            scheEllipseList.Clear();
            schePointList.Clear();
            schTextBlockList.Clear();
            //初始化基本框架和标题
            SetSchFrame();
            //初始化拓扑元素
            SetSchDiagram(true);
        }
        /// <summary>
        /// 设置拓扑框架
        /// </summary>
        private void SetSchFrame()
        {
            // The frame is a fixed 644 by 414 rectangle with its corner at (10, 10), independent
            // of the selected scheme.
            double schWidth = 644;
            double schHeight = 414;
            scheFrameRec.Width = schWidth;
            scheFrameRec.Height = schHeight;
            scheFrameRec.Stroke = Brushes.Black;
            Canvas.SetLeft(scheFrameRec, 10);
            Canvas.SetTop(scheFrameRec, 10);
            // scheFrameRec is one reused field; adding it again works here because the
            // Children.Clear in SetDiagram removed it, since WPF refuses to add an element that
            // already has a parent. Added before the topology elements, it is drawn beneath them.
            Canvas_Scheme.Children.Add(scheFrameRec);
        }
        /// <summary>
        /// 根据绘图模式选择不同类型拓扑绘图
        /// </summary>
        private void SetSchDiagram(bool setFlag)
        {
            // Nothing is drawn when no scheme is selected or its ID is null; the Name comparisons
            // below tolerate a null Name.
            if (selectedScheme == null || selectedScheme.ID == null)
                return;
            //0.0 初始化拓扑
            if (selectedScheme.Name == "DAB")
                SetDABDiagram(setFlag, Canvas_Scheme, scheFrameRec, scheMosfetList, scheInductanceList, scheTransformerList, scheCapacityList, scheCoilList, scheLabelBoxList, scheTriangleList, scheArrowLineList, schePathList, scheEllipseList);
            // The tests are separate ifs rather than else-if: DAB and four-switch buck/boost match
            // the exact Name, AC/DC and LLC match a substring of ID, and a scheme meeting more
            // than one test would be drawn by each matching routine.
            if (selectedScheme.ID.Contains("AC<->DC: CCM: "))
                SetAcDCDiagram(setFlag, Canvas_Scheme, scheFrameRec, scheMosfetList, scheInductanceList, scheTransformerList, scheCapacityList, scheCoilList, scheLabelBoxList, scheTriangleList, schlSigamaList, scheArrowLineList, schePathList, scheEllipseList, schTextBlockList, selectedScheme);
            if (selectedScheme.ID.Contains("隔离DC/DC: 全桥LLC: "))
                SetLLCDiagram(setFlag, Canvas_Scheme, scheFrameRec, scheMosfetList, scheInductanceList, scheTransformerList, scheCapacityList, scheCoilList, scheLabelBoxList, scheTriangleList, schlSigamaList, scheArrowLineList, schePathList, scheEllipseList, schTextBlockList, selectedScheme);
            // setFlag is passed through unchanged to whichever routine runs; SetDiagram calls this
            // with true after emptying every list.
            if (selectedScheme.Name == "四开关buck/boost")
                SetBBDiagram(setFlag, Canvas_Scheme, scheFrameRec, scheMosfetList, scheInductanceList, scheTransformerList, scheCapacityList, scheCoilList, scheLabelBoxList, scheTriangleList, scheArrowLineList, schePathList, scheEllipseList, schTextBlockList);
        }
        #endregion
    }
}
