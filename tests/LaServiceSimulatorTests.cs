/*
 * Unit tests for LaServiceSimulator. They check that setters are kept, that the fixed device
 * description, channels and objectives are reported, that events are raised and that acquisitions
 * are refused. xUnit creates a new instance of the class for each fact, so the field initializer
 * gives every test a fresh simulator and no state passes between tests. The test that swaps the
 * console writer restores it in a finally block. The callback test walks ILaServiceCallback by
 * reflection and binds one of two private handlers, which store the sender and argument in fields
 * for the assertions to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;

using Rendario.Applications.Perseus.La.Interfaces;
using Xunit;

namespace Rendario.Applications.Perseus.La.Client.Tests
{
    public class LaServiceSimulatorTests
    {
        private LaServiceSimulator simulator = new LaServiceSimulator(@"");
        /// <summary>
        /// Filled by Record or RecordInterval during one reflected invoke and reset to null before
        /// the next, so a handler that never runs leaves null.
        /// </summary>
        private object sender;
        private object received;

        [Fact]
        public void StagePositionIsKept()
        {
            simulator.SetStagePositionUm(12.5, -3);

            Assert.Equal(new Point(12.5, -3), simulator.GetStagePosition());
            // The range stays 1000 by 1000 whatever position is set, and 12.5, -3 is stored as
            // given.
            Assert.Equal(new Size(1000, 1000), simulator.GetStageRangeUm());
        }

        [Fact]
        public void StagePositionIsLoggedOnlyWhenLoggingIsEnabled()
        {
            // Console.Out is replaced by a StringWriter to capture what the simulator writes. The
            // finally block restores the real writer even when an assertion fails.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                simulator.SetStagePositionUm(1, 2);
                // Logging is off by default, so the first move writes nothing.
                Assert.Equal(string.Empty, output.ToString());

                simulator.LoggingIsEnabled = true;
                simulator.SetStagePositionUm(3, 4);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Dropping empty entries stops the trailing newline from adding an empty element.
            string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // With logging on, one entry goes out in the Log format "[severity] category
            // originator: message" and produces exactly this line.
            Assert.Equal(new[] { @"[Profiling] Developer1 LaServiceSimulator: SetStagePositionUm(3, 4)" }, lines);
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
            // Two 2 um steps down from 12 give 8.
            Assert.Equal(8, simulator.GetFocusPositionUm());
            Assert.Equal(0, simulator.GetFocusMinimumUm());
            // The focus range is 0 to double.MaxValue, so none of these steps reaches a limit.
            Assert.Equal(double.MaxValue, simulator.GetFocusMaximumUm());
        }

        [Fact]
        public void ExposureAndIntensityAreKeptWithinTheirRanges()
        {
            simulator.SetExposureMs(15);
            simulator.SetIntensityPercent(60);

            // Both values lie inside the ranges asserted below, so they come back unchanged.
            Assert.Equal(15, simulator.GetExposureMs());
            Assert.Equal(60, simulator.GetIntensityPercent());
            Assert.Equal(0, simulator.GetExposureMinMs());
            Assert.Equal(double.MaxValue, simulator.GetExposureMaxMs());
            Assert.Equal(0, simulator.GetIntensityMinPercent());
            Assert.Equal(100, simulator.GetIntensityMaxPercent());
        }

        [Fact]
        public void EachModeHasItsOwnThreeChannels()
        {
            Assert.Equal(new List<AcquisitionMode>() { AcquisitionMode.SpinningDisk, AcquisitionMode.StructuredIllumination, AcquisitionMode.Widefield }, simulator.GetAcquisitionModes());

            List<AcquisitionChannel> widefield = simulator.GetAcquisitionChannels(AcquisitionMode.Widefield);
            Assert.Equal(new[] { @"Widefield 1", @"Widefield 2", @"Widefield 3" }, widefield.Select(c => c.ChannelName));
            Assert.Equal(new[] { Colors.White, Colors.Purple, Colors.Teal }, widefield.Select(c => c.ChannelColor));
            // Only the first widefield channel is both transmitted light and able to use TL
            // contrast.
            Assert.Equal(new[] { true, false, false }, widefield.Select(c => c.IsTransmittedLight && c.CanTLContrast));
            Assert.All(widefield, c => Assert.Equal(AcquisitionMode.Widefield, c.Mode));

            // AcquisitionChannel does not override Equals, so the lists compare equal only if both
            // calls return the same channel objects.
            Assert.Equal(simulator.GetAcquisitionChannels(AcquisitionMode.SpinningDisk), simulator.GetAcquisitionChannelsCryo(AcquisitionMode.SpinningDisk, true));
            Assert.Empty(simulator.GetAcquisitionChannels(AcquisitionMode.CalibrateTLAlign));
        }

        [Fact]
        public void ActiveChannelSetsExposureIntensityAndMode()
        {
            // A fresh simulator starts in SpinningDisk.
            Assert.Equal(AcquisitionMode.SpinningDisk, simulator.GetCurrentAcquisitionMode());

            // Setting a channel also switches the current mode to that channel's Mode, here
            // Widefield, and takes exposure 40 ms and intensity 25 percent.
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
        public void SetObjectiveChangesItAndRaisesObjectiveChanged()
        {
            // Four objectives, indices 0 to 3. Index 3 has magnification "4", air immersion and
            // cyan.
            Assert.Equal(4, simulator.GetObjectiveCount());
            ObjectiveInfo info = simulator.GetObjectiveInfo(3);
            Assert.Equal(@"4", info.Magnification);
            Assert.Equal(ObjectiveImmersion.Air, info.Immersion);
            Assert.Equal(Colors.Cyan, info.MagColor);
            var raised = new List<int>();
            simulator.ObjectiveChanged += (s, e) => raised.Add(e.Index);

            simulator.SetObjective(2);
            Assert.Equal(2, simulator.GetObjective());
            Assert.Equal(new[] { 2 }, raised);

            // An index out of range throws before anything changes, so the objective stays at 2
            // and no second event is raised.
            Assert.Throws<ArgumentOutOfRangeException>(() => simulator.SetObjective(4));
            Assert.Throws<ArgumentOutOfRangeException>(() => simulator.SetObjective(-1));
            Assert.Equal(2, simulator.GetObjective());
            Assert.Equal(new[] { 2 }, raised);
        }

        [Fact]
        public void ShadingCorrectionChoiceIsKeptAndSpinningDisk1CannotBeCorrected()
        {
            simulator.SetShadingCorrectionSaveChoice(ShadingCorrectionSaveChoice.DontSave);
            Assert.Equal(ShadingCorrectionSaveChoice.DontSave, simulator.GetShadingCorrectionSaveChoice());

            List<AcquisitionChannel> spinningDisk = simulator.GetAcquisitionChannels(AcquisitionMode.SpinningDisk);
            // SpinningDisk channel 0 cannot be corrected, while channel 1 can.
            Assert.False(simulator.CanCorrectAcquisitionChannel(new ProtocolAcquisitionChannel() { Channel = spinningDisk[0] }));
            Assert.True(simulator.CanCorrectAcquisitionChannel(new ProtocolAcquisitionChannel() { Channel = spinningDisk[1] }));
        }

        [Fact]
        public void CustomButtonIsOrangeAndPressingItStartsNotepad()
        {
            Assert.Equal(1, simulator.GetCustomButtonCount());
            ButtonDescr button = simulator.GetCustomButton(0);
            // The cast requires the image to be a Bitmap. Only the pixel at (9, 9) is checked for
            // orange.
            var image = (System.Drawing.Bitmap)button.Image;
            Assert.Equal(new System.Drawing.Size(10, 10), image.Size);
            Assert.Equal(System.Drawing.Color.Orange.ToArgb(), image.GetPixel(9, 9).ToArgb());
            Assert.Equal(@"Test Button", button.TooltipText);
            Assert.Equal(0, button.Tag);

            // The test checks only that pressing does not throw; it asserts nothing about what the
            // press starts.
            simulator.PressCustomButton(button.Tag);
        }

        [Fact]
        public void ThereAreNoInfoBoards()
        {
            Assert.Equal(0, simulator.GetInfoBoardCount());
            // With zero boards, index 0 is already out of range for both reading and activating.
            Assert.Throws<ArgumentOutOfRangeException>(() => simulator.GetInfoBoard(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => simulator.ActivateInfoBoard(0, true));
        }

        [Fact]
        public void DeviceDescriptionIsTheSimulators()
        {
            Assert.Equal(new Size(10, 10), simulator.GetPictureSizeUm());
            Assert.Equal(new Size(1, 1), simulator.GetPixelSizeUm());
            Assert.Equal(new Version(10, 0), simulator.GetSoftwareVersion());
            Assert.Equal(@"LA Simulator", simulator.GetMicroscopeModel());
            Assert.Equal(100u, simulator.GetCameraMaxIntensity());
            // Objective 0 has z steps 0 to 5, one unit apart.
            Assert.Equal(new[] { 0.0, 1, 2, 3, 4, 5 }, simulator.GetZStepsForObjective(0));

            MicroscopeLockInfo microscopeLock = simulator.GetMicroscopeLocked();
            Assert.False(microscopeLock.IsLocked);
            Assert.Equal(string.Empty, microscopeLock.LockedBy);
            AcquisitionLockInfo acquisitionLock = simulator.GetAcquisitionLocked();
            Assert.False(acquisitionLock.IsLocked);
            // The acquisition lock gives the simulator's name even though it is unlocked, while
            // the microscope lock gives an empty name.
            Assert.Equal(@"LaServiceSimulator", acquisitionLock.LockedBy);

            Assert.False(simulator.HasInterlock());
            Assert.False(simulator.IsNavCamPresent());
            Assert.False(simulator.CanCorrectTilt());
            Assert.Empty(simulator.GetPredefinedExperiments());
            Assert.False(simulator.IsCameraAdvancedParameterAvailable(default(CameraParameterEnum)));
            Assert.False(simulator.IsBinningAvailable(2, 2));
        }

        [Fact]
        public void EachServiceCallbackRaisesTheEventOfTheSameName()
        {
            foreach (var method in typeof(ILaServiceCallback).GetMethods())
            {
                // GetEvent returns null when no event has the callback's name, and the next line
                // then throws.
                var eventInfo = typeof(LaServiceSimulator).GetEvent(method.Name);
                // An event typed Action<double> takes RecordInterval. Any other event must accept
                // Record's (object, EventArgs) signature.
                string handler = eventInfo.EventHandlerType == typeof(Action<double>) ? nameof(RecordInterval) : nameof(Record);
                eventInfo.AddEventHandler(simulator, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, GetType().GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)));
                var parameters = method.GetParameters();
                // The argument is EventArgs.Empty for a parameterless callback, 2.5 for the double
                // one, and otherwise an instance of the parameter type created without running a
                // constructor.
                object argument = parameters.Length == 0 ? EventArgs.Empty
                    : parameters[0].ParameterType == typeof(double) ? 2.5
                    : FormatterServices.GetUninitializedObject(parameters[0].ParameterType);
                sender = null;
                received = null;

                // Invoking the interface's MethodInfo requires the simulator to implement
                // ILaServiceCallback.
                method.Invoke(simulator, parameters.Length == 0 ? new object[0] : new[] { argument });

                // For the double callback no sender is recorded, so sender must still be null.
                // Every other event must pass the simulator itself.
                Assert.Same(argument is double ? null : simulator, sender);
                // A parameterless callback must raise its event with EventArgs.Empty. The boxed
                // 2.5 compares by value.
                Assert.Equal(argument, received);
            }
        }

        private void Record(object sender, EventArgs e)
        {
            this.sender = sender;
            received = e;
        }

        private void RecordInterval(double interval)
        {
            // Stores only the value, so sender keeps the null it was reset to.
            received = interval;
        }

        [Fact]
        public void AcquisitionIsNotSimulated()
        {
            // Each of these requests must throw NotImplementedException with the same message.
            var requests = new List<Action>()
            {
                () => simulator.AcquireSingleImage(Guid.NewGuid()),
                () => simulator.AcquireZStack(new ZStackInfo(), Guid.NewGuid()),
                () => simulator.StartLiveStream(Guid.NewGuid()),
                () => simulator.StartAutofocus(1),
                () => simulator.AcquireNavCamOverview(),
            };
            foreach (Action request in requests)
            {
                Assert.Equal(@"Acquisition not implemented on Simulator", Assert.Throws<NotImplementedException>(request).Message);
            }
            // These three calls must also throw NotImplementedException, but their messages are
            // not checked.
            Assert.Throws<NotImplementedException>(() => simulator.ValidateTimeLapseTiming(1, 1, new List<ProtocolAcquisitionChannel>(), Guid.NewGuid()));
            Assert.Throws<NotImplementedException>(() => simulator.GetNyquistZStepUm(null));
            Assert.Throws<NotImplementedException>(() => simulator.GetContrastEnhancement());
        }
    }
}
