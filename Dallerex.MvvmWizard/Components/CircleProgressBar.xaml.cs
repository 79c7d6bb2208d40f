/*
 * Draws a ring of gray dots sized to the control and spins it in discrete 36-degree steps,
 * rebuilding both dots and storyboard whenever the size changes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Dallerex.MvvmWizard.Components
{
    public partial class CircleProgressBar: UserControl
    {
        private const int CircleCount = 10;
        private const double RotationAngle = 36;
        private const int TickTimeInMillis = 75;

        public CircleProgressBar()
        {
            InitializeComponent();
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var storyboard = Resources["RotateLayoutRoot"] as Storyboard;
            // Stopping and clearing first keeps repeated resizes from stacking extra dots and
            // extra rotation steps.
            storyboard.Stop();
            storyboard.Children.Clear();
            LayoutRoot.Children.Clear();
            // Ten ticks of 75 ms give 750 ms per cycle.
            storyboard.Duration = TimeSpan.FromMilliseconds(CircleCount*TickTimeInMillis);
            // This zero-length step at time 0, plus the nine added in the loop, makes ten jumps of
            // 36 degrees, a full turn of 360 per cycle.
            storyboard.Children.Add(new DoubleAnimation
            {
                By = RotationAngle,
                Duration = TimeSpan.Zero,
                BeginTime = TimeSpan.Zero
            });

            // For a 120 by 90 control, the radius is 45, the dot diameter is 15, and each dot is
            // shifted up by 37.5.
            var radius = Math.Min(ActualHeight, ActualWidth)/2;
            var indicatorD = radius/3;
            var translate = new TranslateTransform(0, -(radius - indicatorD/2));

            // Starting at 1 leaves one of the ten positions empty, and opacity rises from 0.1 to
            // 0.9 around the ring.
            for (var i = 1; i < CircleCount; i++)
            {
                var transform = new TransformGroup
                {
                    Children = new TransformCollection
                    {
                        translate,
                        new RotateTransform(RotationAngle*i, indicatorD/2, radius/2 - indicatorD)
                    }
                };
                var bg = new Ellipse
                {
                    Height = indicatorD,
                    Width = indicatorD,
                    Fill = Brushes.Gray,
                    Opacity = (double)i/CircleCount,
                    RenderTransform = transform
                };
                LayoutRoot.Children.Add(bg);
                Canvas.SetLeft(bg, (LayoutRoot.ActualWidth - indicatorD)/2);
                Canvas.SetTop(bg, (LayoutRoot.ActualHeight - indicatorD)/2);

                //fake animation
                var da = new DoubleAnimation
                {
                    Duration = TimeSpan.FromMilliseconds(0),
                    BeginTime = TimeSpan.FromMilliseconds(TickTimeInMillis*i),
                    By = RotationAngle
                };

                storyboard.Children.Add(da);
            }

            // The rotation is reset to 0 about the control's centre, and the storyboard's steps
            // act on this fresh transform.
            LayoutRoot.RenderTransform = new RotateTransform(
                0,
                ActualWidth/2,
                ActualHeight/2);
            storyboard.Begin();
        }
    }
}
