using System.Windows;

using Rendario.Applications.Perseus.La.Interfaces;
using Xunit;

namespace Rendario.Applications.Perseus.La.Client.Tests
{
    public class LaServiceSimulatorTests
    {
        private LaServiceSimulator simulator = new LaServiceSimulator(@"");

        [Fact]
        public void StagePositionIsKept()
        {
            simulator.SetStagePositionUm(12.5, -3);

            Assert.Equal(new Point(12.5, -3), simulator.GetStagePosition());
            Assert.Equal(new Size(1000, 1000), simulator.GetStageRangeUm());
        }

        [Fact]
        public void FocusStepsMoveTheFocusPosition()
        {
            simulator.SetFocusPositionUm(10);
            simulator.SetFocusStepUm(2);
            simulator.FocusStepUp();
            Assert.Equal(12, simulator.GetFocusPositionUm());

            simulator.FocusStepDown();
            simulator.FocusStepDown();
            Assert.Equal(8, simulator.GetFocusPositionUm());
            Assert.Equal(0, simulator.GetFocusMinimumUm());
            Assert.Equal(double.MaxValue, simulator.GetFocusMaximumUm());
        }

        [Fact]
        public void ActiveChannelSetsExposureIntensityAndMode()
        {
            Assert.Equal(AcquisitionMode.SpinningDisk, simulator.GetCurrentAcquisitionMode());

            simulator.SetActiveAcquisitionChannel(simulator.GetAcquisitionChannels(AcquisitionMode.Widefield)[0], 40, 25);
            Assert.Equal(40, simulator.GetExposureMs());
            Assert.Equal(25, simulator.GetIntensityPercent());
            Assert.Equal(AcquisitionMode.Widefield, simulator.GetCurrentAcquisitionMode());

            simulator.SetActiveAcquisitionChannelEx(simulator.GetAcquisitionChannels(AcquisitionMode.StructuredIllumination)[1], 70, 90, ContrastEnhancementMethod.None);
            Assert.Equal(70, simulator.GetExposureMs());
            Assert.Equal(90, simulator.GetIntensityPercent());
            Assert.Equal(AcquisitionMode.StructuredIllumination, simulator.GetCurrentAcquisitionMode());
        }

        [Fact]
        public void CustomButtonIsOrangeAndPressingItStartsNotepad()
        {
            Assert.Equal(1, simulator.GetCustomButtonCount());
            ButtonDescr button = simulator.GetCustomButton(0);
            var image = (System.Drawing.Bitmap)button.Image;
            Assert.Equal(new System.Drawing.Size(10, 10), image.Size);
            Assert.Equal(System.Drawing.Color.Orange.ToArgb(), image.GetPixel(9, 9).ToArgb());
            Assert.Equal(@"Test Button", button.TooltipText);
            Assert.Equal(0, button.Tag);

            simulator.PressCustomButton(button.Tag);
        }
    }
}
