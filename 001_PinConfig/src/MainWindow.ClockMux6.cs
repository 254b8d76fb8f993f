/*
 * Places a six-input multiplexer figure on the clock canvas, either building it anew or redrawing
 * one that was already built. When building, the mux object is stored in MuxList and its
 * trapezoid, name box and six radio buttons are added to Canvas_Clock once. The redraw path finds
 * that same object by name in MuxList, so a mux must be built before it can be redrawn. Both paths
 * then scale the name box and buttons to the height and set their canvas positions from the center
 * point and the mux's input points.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;

using System.Xml.Linq;
using System.Security.Policy;
using System.Security.AccessControl;
using System.Windows.Threading;

using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;


namespace PinConfig
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// setFlag selects building versus redrawing, RbnIsChecked is read only when building, and
        /// TBUpFlag puts the name box above or below the figure.
        /// </summary>
        private void SetMux6(
            string name, double height, Point center, int RbnIsChecked,
            bool TBUpFlag, bool setFlag)
        {
            double x0 = center.X;
            double y0 = center.Y;

            #region 상단 명칭 기입 TextBox 및 입출력 선택 버튼 생성 부분


            GARLATIXMux6 tmpMux;

            // When false, the name must already be in MuxList: First throws if no mux has it, the
            // cast fails if the match is not a Mux6, and with duplicate names the earliest added
            // is used.
            if (setFlag)
            {
                tmpMux = new GARLATIXMux6(name, center, height);
                MuxList.Add(tmpMux);

                Canvas_Clock.Children.Add(tmpMux.Trapzoid);
                Canvas_Clock.Children.Add(tmpMux.TB);
                Canvas_Clock.Children.Add(tmpMux.RadioButton1);
                Canvas_Clock.Children.Add(tmpMux.RadioButton2);
                Canvas_Clock.Children.Add(tmpMux.RadioButton3);
                Canvas_Clock.Children.Add(tmpMux.RadioButton4);
                Canvas_Clock.Children.Add(tmpMux.RadioButton5);
                Canvas_Clock.Children.Add(tmpMux.RadioButton6);

                // Values 1 to 6 check the matching button; any other value, such as 0, leaves all
                // six buttons unchecked.
                switch (RbnIsChecked)
                {
                    case 1:
                        tmpMux.RadioButton1.IsChecked = true;
                        break;
                    case 2:
                        tmpMux.RadioButton2.IsChecked = true;
                        break;
                    case 3:
                        tmpMux.RadioButton3.IsChecked = true;
                        break;
                    case 4:
                        tmpMux.RadioButton4.IsChecked = true;
                        break;
                    case 5:
                        tmpMux.RadioButton5.IsChecked = true;
                        break;
                    case 6:
                        tmpMux.RadioButton6.IsChecked = true;
                        break;
                }
            }
            else
            {
                // Setting이 아닐 때, 즉 drawing일때는 원래 만들어진 Mux객체를 
                // 이름으로 찾아서 사용한다.
                tmpMux = (GARLATIXMux6)(from GARLATIXMuxN mux in MuxList where mux.Name == name select mux).First();

                // Mux를 새로 그릴 때, CenterPoint와 Height를 변경한다.
                tmpMux.CenterPoint = center;
                tmpMux.Height = height;

                // 새로운 사이즈와 좌표로 Mux6객체의 Trapzoid를 업데이트 한다.
                tmpMux.ModifyTrapzoid(
                    tmpMux.Trapzoid, x0, y0, height, 6, Math.PI / 3.0);
            }

            // Height 30 is the unit size, so height 60 gives a factor of 2 and doubles the name
            // box and buttons; the scaleTransform field is overwritten on every call.
            scaleTransform = new ScaleTransform(height / 30.0, height / 30.0);

            // All seven controls share one group and so always scale by the same factor; with no
            // center given, each scales around its own top-left corner.
            var transformGroup = new TransformGroup();
            transformGroup.Children.Add(scaleTransform);

            tmpMux.TB.RenderTransform = transformGroup;
            tmpMux.RadioButton1.RenderTransform = transformGroup;
            tmpMux.RadioButton2.RenderTransform = transformGroup;
            tmpMux.RadioButton3.RenderTransform = transformGroup;
            tmpMux.RadioButton4.RenderTransform = transformGroup;
            tmpMux.RadioButton5.RenderTransform = transformGroup;
            tmpMux.RadioButton6.RenderTransform = transformGroup;


            // Mux6의 이름이 출력될 Textbox의 위치 설정
            Canvas.SetLeft(tmpMux.TB, x0 - height / 2.0);
            // The name box sits 4.2 heights from the center: with y0 = 200 and height 30, its top
            // is at 74 when above and at 326 when below.
            if (TBUpFlag == true)
            {
                Canvas.SetTop(tmpMux.TB, y0 - 4.2 * height);
            }
            else
            {
                Canvas.SetTop(tmpMux.TB, y0 + 4.2 * height);
            }

            // Each button is placed a quarter height left of the center and a fifth height above
            // its input's Y, so for height 30 it sits 7.5 to the left and 6 above.
            Canvas.SetLeft(tmpMux.RadioButton1, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton1, tmpMux.GetInput1().Y - height / 5.0);    // 비율 조정

            Canvas.SetLeft(tmpMux.RadioButton2, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton2, tmpMux.GetInput2().Y - height / 5.0);    // 비율 조정

            Canvas.SetLeft(tmpMux.RadioButton3, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton3, tmpMux.GetInput3().Y - height / 5.0);    // 비율 조정

            Canvas.SetLeft(tmpMux.RadioButton4, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton4, tmpMux.GetInput4().Y - height / 5.0);    // 비율 조정

            Canvas.SetLeft(tmpMux.RadioButton5, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton5, tmpMux.GetInput5().Y - height / 5.0);    // 비율 조정

            Canvas.SetLeft(tmpMux.RadioButton6, x0 - height / 4.0);
            Canvas.SetTop(tmpMux.RadioButton6, tmpMux.GetInput6().Y - height / 5.0);    // 비율 조정
            #endregion

        }

    }
}
