/*
 * Draws and updates equilateral-triangle markers on a WPF canvas, and fills the scheme tree view
 * with a hierarchy of power-converter control schemes. SetTriangelWithStroke either creates a
 * GARLATIXTriangel and records it in the caller's list, or finds an existing one in that list by
 * name. When it finds one, it recomputes the triangle's outline, connector points and label
 * placement from a new center and side length. The shared list is the only link between the two
 * paths, so a triangle must be created under a name before it can be updated. SchemeInit builds a
 * fresh Scheme tree, attaches descriptions and parameter tables to chosen entries, and binds the
 * tree view to the finished collection as its last step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace SOCLib
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Creates a triangle when setFlag is true; otherwise it moves and resizes the triangle
        /// already in triangleList under the same name. direction is compared case-sensitively
        /// against "Up", "Down", "Left" and "Right". tbContent decides whether the label is placed
        /// and scaled: null leaves it alone, "ref" anchors it to the connectors, and any other text
        /// centers it on the triangle.
        /// </summary>
        public void SetTriangelWithStroke(string name, string direction,string tbContent, Point center, double length, Brush brush, bool setFlag,Canvas canvas,List<GARLATIXTriangel> triangleList)
        {
            // These copies of the incoming center are read only by the last label branch, which
            // places plain text relative to the triangle's center.
            double x = center.X, y = center.Y;
            GARLATIXTriangel triger;
            if (setFlag == true)
            {
                // The new triangle is appended to the caller's list. That list is what the update
                // branch searches, so creating again under an existing name adds a second entry,
                // and later updates reach only the earlier one.
                triger = new GARLATIXTriangel(name, direction, tbContent, center, length, brush);
                triangleList.Add(triger);
                if (tbContent != null)
                {
                    // The text block goes onto the canvas before Path1. With equal ZIndex, WPF
                    // draws later children on top, so the outline is painted over the label.
                    canvas.Children.Add(triger.TBlock);
                    if (direction == "Left")
                    {
                        // Label offsets read the connector points as they stand right after
                        // construction. For Left the label sits a third of the side to the right
                        // of Connecter1 and a third above it.
                        Canvas.SetLeft(triger.TBlock, triger.Connecter1.X + length / 3);
                        Canvas.SetTop(triger.TBlock, triger.Connecter1.Y - length / 3);
                    }
                    if (direction == "Right")
                    {
                        // For Right the label starts one full side length to the left of
                        // Connecter1, so it lands on the far side of the triangle's vertical edge.
                        Canvas.SetLeft(triger.TBlock, triger.Connecter1.X - length);
                        Canvas.SetTop(triger.TBlock, triger.Connecter1.Y - length / 3);
                    }
                    if (direction == "Down")
                    {
                        // For Down the label is placed at Connecter2's x and one side length above
                        // it.
                        Canvas.SetLeft(triger.TBlock, triger.Connecter2.X);
                        Canvas.SetTop(triger.TBlock, triger.Connecter2.Y - length);
                    }
                }
                // The outline is added whether or not there is a label. A triangle without text
                // therefore still appears on the canvas.
                canvas.Children.Add(triger.Path1);
            }
            else
            {
                // First throws InvalidOperationException when no triangle has this name. When
                // several share the name, only the earliest added is changed.
                triger = triangleList.Where(t => t.Name == name).First();
                // Center and Length are stored before the direction checks. An unrecognized
                // direction still updates them, but leaves the outline and connectors as they
                // were.
                triger.Center = center;
                triger.Length = length;

                // The center is the triangle's centroid. Vertices lie L·√3/3 (about 0.577L) from
                // it, and sides lie L·√3/6 (about 0.289L) from it. Example: with L = 30 at
                // (100,100), the base runs from (85, 108.66) to (115, 108.66) and the apex is at
                // (100, 82.68). The fourth point repeats the first to close the outline.
                if (direction == "Up")
                {
                    triger.ModifyPath(triger.Path1, 
                        new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                        new Point(center.X + length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6),
                        new Point(center.X, center.Y - length * Math.Sqrt(3) / 3),
                        new Point(center.X - length * 1 / 2, center.Y + length * Math.Sqrt(3) / 6));
                    // Connecter1 and Connecter2 sit on the base at x offsets of ∓L/3 (x = 90 and
                    // 110 in the example), and Connecter3 is the apex. Label placement below reads
                    // these new values, so they must be set before it.
                    triger.Connecter1 = new Point(center.X - length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                    triger.Connecter2 = new Point(center.X + length * 1 / 3, center.Y + length * Math.Sqrt(3) / 6);
                    triger.Connecter3 = new Point(center.X, center.Y - length * Math.Sqrt(3) / 3);
                }
                // Down mirrors Up across the horizontal line through the center. The base lies
                // above, at y − L·√3/6, and the apex lies below, at y + L·√3/3.
                if (direction == "Down")
                {
                    triger.ModifyPath(triger.Path1, 
                        new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                        new Point(center.X + length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6),
                        new Point(center.X, center.Y + length * Math.Sqrt(3) / 3),
                        new Point(center.X - length * 1 / 2, center.Y - length * Math.Sqrt(3) / 6));
                    triger.Connecter1 = new Point(center.X - length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                    triger.Connecter2 = new Point(center.X + length * 1 / 3, center.Y - length * Math.Sqrt(3) / 6);
                    triger.Connecter3 = new Point(center.X, center.Y + length * Math.Sqrt(3) / 3);
                }
                // Left points the apex leftward to (x − L·√3/3, y), with the vertical side at x +
                // L·√3/6 spanning ±L/2. With L = 30 at (100,100), the apex is at (82.68, 100) and
                // the side runs at x = 108.66 from y = 85 to y = 115.
                if (direction == "Left")
                {
                    triger.ModifyPath(triger.Path1, 
                        new Point(center.X - length * Math.Sqrt(3) / 3, center.Y),
                        new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2),
                        new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2),
                        new Point(center.X - length * Math.Sqrt(3) / 3, center.Y));
                    // Connecter1 is the upper point and Connecter2 the lower point on the vertical
                    // side, at y ∓ L/3. Connecter3 is the left apex.
                    triger.Connecter1 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                    triger.Connecter2 = new Point(center.X + length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                    triger.Connecter3 = new Point(center.X - length * Math.Sqrt(3) / 3, center.Y);
                }
                // Right is Left mirrored across the vertical line through the center. The apex
                // points rightward, and the vertical side lies to its left.
                if (direction == "Right")
                {
                    triger.ModifyPath(triger.Path1, 
                        new Point(center.X + length * Math.Sqrt(3) / 3, center.Y),
                        new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 2),
                        new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 2),
                        new Point(center.X + length * Math.Sqrt(3) / 3, center.Y));
                    triger.Connecter1 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y - length * 1 / 3);
                    triger.Connecter2 = new Point(center.X - length * Math.Sqrt(3) / 6, center.Y + length * 1 / 3);
                    triger.Connecter3 = new Point(center.X + length * Math.Sqrt(3) / 3, center.Y);
                }
                // A "ref" label is re-anchored with the same offsets used at creation, but from
                // the connectors just recomputed. Moving the triangle therefore carries the label
                // with it.
                if (tbContent == "ref")
                {
                    if (direction == "Left")
                    {
                        Canvas.SetLeft(triger.TBlock, triger.Connecter1.X + length / 3);
                        Canvas.SetTop(triger.TBlock, triger.Connecter1.Y - length / 3);
                    }
                    if (direction == "Right")
                    {
                        Canvas.SetLeft(triger.TBlock, triger.Connecter1.X - length);
                        Canvas.SetTop(triger.TBlock, triger.Connecter1.Y - length / 3);
                    }
                    if (direction == "Down")
                    {
                        Canvas.SetLeft(triger.TBlock, triger.Connecter2.X);
                        Canvas.SetTop(triger.TBlock, triger.Connecter2.Y - length);
                    }
                    // The scale is side length over 30, so L = 30 gives 1 and L = 45 gives 1.5,
                    // and the label grows with the triangle. The scaleTransform member is
                    // overwritten on every call, so it only holds the most recent label's
                    // transform. The new group replaces any earlier RenderTransform on the block.
                    scaleTransform = new ScaleTransform(length / 30, length / 30);
                    TransformGroup myTransformGroup = new TransformGroup();
                    myTransformGroup.Children.Add(scaleTransform);
                    triger.TBlock.RenderTransform = myTransformGroup;
                }
                else if (tbContent != null)
                {
                    // Any other non-null text is placed from the original center. With L = 30 at
                    // (100,100), its top-left corner is at (94, 92.5).
                    Canvas.SetLeft(triger.TBlock, x - length * 1 / 5);
                    Canvas.SetTop(triger.TBlock, y - length * 1 / 4);
                    scaleTransform = new ScaleTransform(length / 30, length / 30);
                    TransformGroup myTransformGroup = new TransformGroup();
                    myTransformGroup.Children.Add(scaleTransform);
                    triger.TBlock.RenderTransform = myTransformGroup;
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the whole scheme catalogue. Each Scheme is created by name only (a grouping
        /// node), by name plus a colon-separated path string, or by name, path and a multi-line
        /// description. Children are attached through each node's Schemes collection.
        /// </summary>
        private void SchemeInit()
        {
            // A new collection replaces any previous tree each time this runs. The tree view only
            // sees it once ItemsSource is assigned at the end.
            schemes = new ObservableCollection<Scheme>();

            // 非隔离
            Scheme bWScheme = new Scheme("非隔离DC/DC");
            
            // Each child's second argument spells out the full route to that entry, "group:
            // subgroup: leaf", separated by ": ".
            Scheme bW1 = new Scheme("单向buck");
            bW1.Schemes.Add(new Scheme("单电压环", "非隔离DC/DC: 单向buck: 单电压环"));
            bW1.Schemes.Add(new Scheme("平均电流单路", "非隔离DC/DC: 单向buck: 平均电流单路"));
            bW1.Schemes.Add(new Scheme("平均电流多路交错", "非隔离DC/DC: 单向buck: 平均电流多路交错"));
            bW1.Schemes.Add(new Scheme("峰值电流单路", "非隔离DC/DC: 单向buck: 峰值电流单路"));
            bW1.Schemes.Add(new Scheme("峰值电流多路交错", "非隔离DC/DC: 单向buck: 峰值电流多路交错"));

            Scheme bW2 = new Scheme("单向boost");
            bW2.Schemes.Add(new Scheme("平均电流单路", "非隔离DC/DC: 单向boost: 平均电流单路"));
            bW2.Schemes.Add(new Scheme("平均电流多路交错", "非隔离DC/DC: 单向boost: 平均电流多路交错"));
            bW2.Schemes.Add(new Scheme("峰值电流单路", "非隔离DC/DC: 单向boost: 峰值电流单路"));
            bW2.Schemes.Add(new Scheme("峰值电流多路交错", "非隔离DC/DC: 单向boost: 峰值电流多路交错"));
            
            Scheme bW3 = new Scheme("双向buck/boost");
            bW3.Schemes.Add(new Scheme("平均电流单路", "非隔离DC/DC: 双向buck/boost: 平均电流单路"));
            bW3.Schemes.Add(new Scheme("平均电流多路交错", "非隔离DC/DC: 双向buck/boost: 平均电流多路交错"));
            bW3.Schemes.Add(new Scheme("峰值电流单路", "非隔离DC/DC: 双向buck/boost: 峰值电流单路"));
            bW3.Schemes.Add(new Scheme("峰值电流多路交错", "非隔离DC/DC: 双向buck/boost: 峰值电流多路交错"));
            
            // The description is one string whose lines are separated by "\n". The concatenated
            // pieces join without a separator, so each piece supplies its own line breaks.
            Scheme bW4 = new Scheme("四开关buck/boost","非隔离DC/DC: 四开关buck/boost","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                      "先进的四边形电流模式控制。\n全域ZVS。\n定频和变频混合控制。\n输入输出OCP，电感电流正向OCP保护等。\n" +
                                                                                      "高输入效率99.15%。\n支持MPPT。\nhttps://www.powerchips.example/1365.html");
            // Each row holds a Name with its unit after the slash, plus Min, Rate and Max as
            // strings. "/" marks a bound with no value. Because the bounds are text, nothing here
            // checks that Min ≤ Rate ≤ Max.
            List<SchemeParameter> paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "正向输入电压/V",Min = "20",Rate = "48",Max = "75"});
            paraList.Add(new SchemeParameter(){Name = "反向输入电压/V", Min = "20", Rate = "48", Max = "75"});

            paraList.Add(new SchemeParameter(){Name = "额定功率/W", Min = "/", Rate = "/", Max = "500"});
            
            paraList.Add(new SchemeParameter(){Name = "开关频率/KHz", Min = "50", Rate = "100", Max = "100"});
            // paraList is bound to a new List before each later table is filled. This keeps
            // different schemes from being handed the same list instance.
            bW4.ParaList = paraList;

            // A node is attached to its parent only after its own children and table are in place.
            bWScheme.Schemes.Add(bW4);
            
            schemes.Add(bWScheme);
            
            // 隔离
            Scheme gLScheme = new Scheme("隔离DC/DC");
            
            // DAB
            Scheme gL1 = new Scheme("DAB","隔离DC/DC: DAB","采用三重移相控制方案，提高系统效率。\n" +
                                                          "使用芯片自主间隔运行功能实现burst模式与连续运行无缝切换。\n" +
                                                          "刹车保护功能齐全：输入输出过流，腔电流过流，输入输出过压等。\n效率高达97.0 %。\n" +
                                                          "https://www.powerchips.example/1212.html");
            // This is a fresh list for the DAB table. Adding to the previous one would have
            // changed the four-switch buck/boost table too.
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "原边侧电压/V",Min = "350",Rate = "380",Max = "420"});
            paraList.Add(new SchemeParameter(){Name = "副边侧电压/V", Min = "35", Rate = "45", Max = "55"});

            paraList.Add(new SchemeParameter(){Name = "额定功率/W", Min = "/", Rate = "1200", Max = "/"});
            
            paraList.Add(new SchemeParameter(){Name = "开关频率/KHz", Min = "/", Rate = "100", Max = "/"});
            gL1.ParaList = paraList;
            gLScheme.Schemes.Add(gL1);
            
            // SRDAB
            Scheme gL2 = new Scheme("SRDAB","隔离DC/DC: SRDAB","TBD");
            // SRDAB gets a placeholder description and no parameter table.
            gLScheme.Schemes.Add(gL2);
            
            // LLC
            Scheme gL3 = new Scheme("半桥LLC", "隔离DC/DC: 半桥LLC");
            // The half-bridge LLC entry is a grouping node for two variants. Each variant has its
            // own list, even though both lists carry the same values.
            Scheme gL31 = new Scheme("单相","隔离DC/DC: 半桥LLC: 单相");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "原边侧电压/V",Min = "350",Rate = "380",Max = "420"});
            paraList.Add(new SchemeParameter(){Name = "副边侧电压/V", Min = "35", Rate = "45", Max = "55"});

            paraList.Add(new SchemeParameter(){Name = "额定功率/W", Min = "/", Rate = "1200", Max = "/"});
            
            paraList.Add(new SchemeParameter(){Name = "开关频率/KHz", Min = "/", Rate = "100", Max = "/"});
      // The table is attached to the single-phase variant before that variant is added to its
      // parent.
      gL31.ParaList = paraList;
            gL3.Schemes.Add(gL31);
            
            Scheme gL32 = new Scheme("两相交错","隔离DC/DC: 半桥LLC: 两相交错");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "原边侧电压/V",Min = "350",Rate = "380",Max = "420"});
            paraList.Add(new SchemeParameter(){Name = "副边侧电压/V", Min = "35", Rate = "45", Max = "55"});

            paraList.Add(new SchemeParameter(){Name = "额定功率/W", Min = "/", Rate = "1200", Max = "/"});
            
            paraList.Add(new SchemeParameter(){Name = "开关频率/KHz", Min = "/", Rate = "100", Max = "/"});
      gL32.ParaList = paraList;
            gL3.Schemes.Add(gL32);
            
            gLScheme.Schemes.Add(gL3);
            
            Scheme gL4 = new Scheme("全桥LLC","隔离DC/DC: 全桥LLC");
            // The full-bridge variants carry both a description and a table, while their parent
            // has only a name and path.
            Scheme gL41 = new Scheme("单相","隔离DC/DC: 全桥LLC: 单相","基于自主知识产权的数字电源控制器方案。\n软件控制SR同步整流，提高效率。\n" +
                                                                      "全桥四开关管MOS独立PWM，均流控制灵活。\n 保护功能齐全：过温，输出过流，输入过欠压保护，" +
                                                                      "输出过压保护等。\n效率高达96.5%。\nhttps://www.powerchips.example/1060.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter() { Name = "原边电压Vpri/V",Min = "370",Rate = "390",Max = "420" });
            paraList.Add(new SchemeParameter() { Name = "输出电压Vsec/V",Min = "42",Rate = "48",Max = "56" });
            paraList.Add(new SchemeParameter() { Name = "额定功率Po/W",Min = "/",Rate = "1500",Max = "/" });
            // Switching frequency here is in KHz, ranging from 80 to 350 with a rated value of
            // 128.
            paraList.Add(new SchemeParameter() { Name = "开关频率f/KHz",Min = "80",Rate = "128",Max = "350" }); 
            gL41.ParaList = paraList;
            gL4.Schemes.Add(gL41);
            
            Scheme gL42 = new Scheme("两相交错","隔离DC/DC: 全桥LLC: 两相交错","基于自主知识产权的数字电源控制器方案。\n交错式LLC减少输出纹波电流和输出母线电容。\n" +
                                                                      " SR同步整流驱动自驱和软件控制相结合。\n" +
                                                                      "全桥四开关管MOS独立PWM，均流控制灵活。\n 保护功能齐全：过温，输出过流，输入过欠压保护，" +
                                                                      "输出过压保护等。\n效率高达97%。\nhttps://www.powerchips.example/812.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter() { Name = "原边电压Vpri/V",Min = "370",Rate = "390",Max = "420" });
            paraList.Add(new SchemeParameter() { Name = "输出电压Vsec/V",Min = "42",Rate = "48",Max = "56" });
            paraList.Add(new SchemeParameter() { Name = "额定功率Po/W",Min = "/",Rate = "3000",Max = "/" });
            paraList.Add(new SchemeParameter() { Name = "开关频率f/KHz",Min = "80",Rate = "128",Max = "350" }); 
            gL42.ParaList = paraList;
            gL4.Schemes.Add(gL42);
            
            gLScheme.Schemes.Add(gL4);
            schemes.Add(gLScheme);
            
            // AC<->DC
            Scheme acDCScheme = new Scheme("AC<->DC");
            // CCM
            Scheme ccm = new Scheme("CCM","AC<->DC");
            
            // The single-channel node groups a rectifier leaf, an inverter node and a
            // bidirectional leaf. The inverter node is split further into off-grid and grid-tied
            // leaves.
            Scheme single = new Scheme("单路");
            
            Scheme single_PFC = new Scheme("整流模式","AC<->DC: CCM: 单路: 单路CCM_PFC","基于自主知识产权的数字电源控制器方案。\n" +
                                                                    "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                    "效率高达98.4%。\n" +
                                                                    "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                    "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1366.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vac/V",Min = "176",Rate = "220",Max = "264"});
            paraList.Add(new SchemeParameter(){Name = "输出电压Vdc/V",Min = "380",Rate = "400",Max = "420"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "1200",Max = "/"});
            // In the AC/DC entries frequency is given in Hz, so 80000 is 80 KHz.
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            single_PFC.ParaList = paraList;
            single.Schemes.Add(single_PFC);
            
            // The inverter node has only a name. Its off-grid and grid-tied children, added below,
            // carry the data.
            Scheme single_Inverter = new Scheme("逆变模式");
            single.Schemes.Add(single_Inverter);

            Scheme single_Inverter_off_grid = new Scheme("离网","AC<->DC: CCM: 单路: 单路CCM_Inverter_off_grid","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                        "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                        "效率高达98.4%。\n" +
                                                                                                        "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                        "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1366.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            paraList.Add(new SchemeParameter(){Name = "输出电压Vac/V",Min = "/",Rate = "220",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "1200",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            single_Inverter_off_grid.ParaList = paraList;
            
            // The off-grid leaf is added to the inverter node created above, not directly to the
            // single-channel node.
            single_Inverter.Schemes.Add(single_Inverter_off_grid);

            Scheme single_Inverter_grid = new Scheme("并网","AC<->DC: CCM: 单路: 单路CCM_Inverter_grid","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                      "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                      "效率高达98.4%。\n" +
                                                                                                      "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                      "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1366.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            // The grid-tied entry labels its AC side as grid voltage, with a narrower 187 to 242 V
            // range than the rectifier input.
            paraList.Add(new SchemeParameter(){Name = "并网电压Vac/V",Min = "187",Rate = "220",Max = "242"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "1200",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            single_Inverter_grid.ParaList = paraList;
            
            single_Inverter.Schemes.Add(single_Inverter_grid);

            // The bidirectional entry lists both sides, AC and DC, since power can flow either
            // way.
            Scheme single_Inverter2PFC = new Scheme("双向模式","AC<->DC: CCM: 单路: 单路CCM_PFC+CCM_Inverter","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                        "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                        "效率高达98.4%。\n" +
                                                                                                        "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                        "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1366.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "交流电压Vac/V",Min = "176",Rate = "220",Max = "264"});
            paraList.Add(new SchemeParameter(){Name = "直流电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "1200",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            single_Inverter2PFC.ParaList = paraList;
            
            single.Schemes.Add(single_Inverter2PFC);
            
            
            ccm.Schemes.Add(single);
            
            // The two-channel interleaved node has the same structure as the single-channel one.
            // Its rated power is 2000 W instead of 1200 W.
            Scheme ccm_Double = new Scheme("两路");
            
            Scheme ccm_Double_PFC = new Scheme("整流模式","AC<->DC: CCM: 两路: 两路交错CCM_PFC","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                        "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                        "效率高达98.4%。\n" +
                                                                                        "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                        "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1368.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vac/V",Min = "176",Rate = "220",Max = "264"});
            paraList.Add(new SchemeParameter(){Name = "输出电压Vdc/V",Min = "380",Rate = "400",Max = "420"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "2000",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            ccm_Double_PFC.ParaList = paraList;
            
            ccm_Double.Schemes.Add(ccm_Double_PFC);
            
            // As with the single-channel case, this inverter node is attached before its children
            // are built. Children added afterwards still end up under it.
            Scheme ccm_Double_Inverter = new Scheme("逆变模式");
            ccm_Double.Schemes.Add(ccm_Double_Inverter);
            
            Scheme ccm_Double_Inverter_off_grid = new Scheme("离网","AC<->DC: CCM: 两路: 两路交错CCM_Inverter_off_grid","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                                  "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                                  "效率高达98.4%。\n" +
                                                                                                                  "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                                  "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1368.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            paraList.Add(new SchemeParameter(){Name = "输出电压Vac/V",Min = "/",Rate = "220",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "2000",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            ccm_Double_Inverter_off_grid.ParaList = paraList;
            
            ccm_Double_Inverter.Schemes.Add(ccm_Double_Inverter_off_grid);

            Scheme ccm_Double_Inverter_grid = new Scheme("并网","AC<->DC: CCM: 两路: 两路交错CCM_Inverter_grid","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                              "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                              "效率高达98.4%。\n" +
                                                                                                              "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                              "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1368.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "输入电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            paraList.Add(new SchemeParameter(){Name = "并网电压Vac/V",Min = "187",Rate = "220",Max = "242"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "2000",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            ccm_Double_Inverter_grid.ParaList = paraList;
            
            ccm_Double_Inverter.Schemes.Add(ccm_Double_Inverter_grid);
            
            Scheme ccm_Double_Inverter2PFC = new Scheme("双向模式","AC<->DC: CCM: 两路: 两路交错CCM_PFC+CCM_Inverter","基于自主知识产权的数字电源控制器方案。\n" +
                                                                                                              "输入输出OVP和电感电流正向OCP保护等。\n" +
                                                                                                              "效率高达98.4%。\n" +
                                                                                                              "整流模式PF和THDi满足最新M-CRPS标准。\n" +
                                                                                                              "逆变模式THDu＜3%。\nhttps://www.powerchips.example/1368.html");
            paraList = new List<SchemeParameter>();
            paraList.Add(new SchemeParameter(){Name = "交流电压Vac/V",Min = "176",Rate = "220",Max = "264"});
            paraList.Add(new SchemeParameter(){Name = "直流电压Vdc/V",Min = "350",Rate = "370",Max = "450"});
            paraList.Add(new SchemeParameter(){Name = "额定功率Po/W",Min = "/",Rate = "2000",Max = "/"});
            paraList.Add(new SchemeParameter(){Name = "开关频率fsw/Hz",Min = "/",Rate = "80000",Max = "/"});
            ccm_Double_Inverter2PFC.ParaList = paraList;
            
            ccm_Double.Schemes.Add(ccm_Double_Inverter2PFC);
            
            ccm.Schemes.Add(ccm_Double);
            
            // CCM goes under the AC/DC group only after both its channel nodes are filled.
            acDCScheme.Schemes.Add(ccm);
       
            
            // Each three-phase topology gets rectifier, inverter and bidirectional children
            // defined by name and path only, with no description or table.
            Scheme TPSK_AC_DC = new Scheme("三相六开关全桥","AC<->DC");
            TPSK_AC_DC.Schemes.Add(new Scheme("整流","AC<->DC: 三相六开关全桥: 整流"));
            TPSK_AC_DC.Schemes.Add(new Scheme("逆变","AC<->DC: 三相六开关全桥: 逆变"));
            TPSK_AC_DC.Schemes.Add(new Scheme("双向","AC<->DC: 三相六开关全桥: 双向"));
            
            Scheme Vienna_AC_DC = new Scheme("Vienna","AC<->DC");
            Vienna_AC_DC.Schemes.Add(new Scheme("整流","AC<->DC: Vienna: 整流"));
            Vienna_AC_DC.Schemes.Add(new Scheme("逆变","AC<->DC: Vienna: 逆变"));
            Vienna_AC_DC.Schemes.Add(new Scheme("双向","AC<->DC: Vienna: 双向"));
            
            Scheme NPC_AC_DC = new Scheme("NPC三电平","AC<->DC");
            NPC_AC_DC.Schemes.Add(new Scheme("整流","AC<->DC: NPC三电平: 整流"));
            NPC_AC_DC.Schemes.Add(new Scheme("逆变","AC<->DC: NPC三电平: 逆变"));
            NPC_AC_DC.Schemes.Add(new Scheme("双向","AC<->DC: NPC三电平: 双向"));

            // Top-level items appear in the order added: non-isolated, isolated, AC/DC, then the
            // multi-level group.
            schemes.Add(acDCScheme);
             
            // The multi-level group is added with no children.
            Scheme MultiLevelScheme = new Scheme("多级方案");
            schemes.Add(MultiLevelScheme);
            
            // Binding comes last, so the tree view starts from the complete collection. Because it
            // is an ObservableCollection, later additions to schemes would also show up.
            SchemeTreeView.ItemsSource = schemes;
        }
        
    }
}
