using System.Windows;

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
    }
}
