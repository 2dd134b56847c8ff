/*
 * Stands in for the real LA service proxy by keeping microscope state in memory instead of calling
 * a service. The constructor seeds nine acquisition channels and four objectives and selects the
 * first of each. Setters store values that the matching getters return, and device limits are
 * fixed constants. Acquisition, live-stream and autofocus calls throw NotImplementedException, and
 * many hardware calls do nothing or return null, false or zero. The explicit ILaServiceCallback
 * methods re-raise each notification as the public event of the same name, so subscribers see the
 * same events they would get from a live service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ServiceModel;

using Maps.Common.Utils.Logging;

using Rendario.Applications.Perseus.La.Interfaces;
using System.Windows;
using System.Windows.Media; // for Colors.

namespace Rendario.Applications.Perseus.La.Client
{
    // Simulator for development only.
    public class LaServiceSimulator : ILaServiceProxy
    {
        /// <summary>
        /// Stage coordinates in micrometres, written by SetStagePositionUm and read back by
        /// GetStagePosition; both start at the origin.
        /// </summary>
        private double currentStageXum = 0;
        private double currentStageYum = 0;
        private double focusResolutionUm = 0;
        /// <summary>
        /// Current focus in micrometres, changed by SetFocusPositionUm and by the step methods,
        /// with no clamping to GetFocusMinimumUm or GetFocusMaximumUm.
        /// </summary>
        private double focusPositionUm = 0; 
        /// <summary>
        /// Distance added or subtracted by FocusStepUp and FocusStepDown; at its initial 0 the step
        /// methods leave the focus unchanged until SetFocusStepUm is called.
        /// </summary>
        private double focusStepUm = 0;
        private double intensityPercent = 0;
        private double exposureMs = 0;
        private AcquisitionChannel currentChannel;
        /// <summary>
        /// Starts as SpinningDisk to match the mode of the first channel, which the constructor
        /// makes current; SetActiveAcquisitionChannel keeps the two in step afterwards.
        /// </summary>
        private AcquisitionMode currentAcquisitionMode = AcquisitionMode.SpinningDisk;
        private ObjectiveInfo currentObjective;
        /// <summary>
        /// Every channel the simulator offers; GetAcquisitionChannels filters this list by mode.
        /// </summary>
        private List<AcquisitionChannel> channels = new List<AcquisitionChannel>();
        /// <summary>
        /// Objectives in turret order; list positions are the indexes used by GetObjectiveInfo,
        /// GetObjective and SetObjective.
        /// </summary>
        private List<ObjectiveInfo> objectives = new List<ObjectiveInfo>();
        /// <summary>
        /// Nothing in this class adds to this list, so its count stays 0 and every index passed to
        /// the info board methods is out of range.
        /// </summary>
        private List<InfoBoardDescr> infoBoards = new List<InfoBoardDescr>();
        /// <summary>
        /// Holds the enum's default value until SetShadingCorrectionSaveChoice is called.
        /// </summary>
        private ShadingCorrectionSaveChoice shadingCorrectionSaveChoice;
        /// <summary>
        /// Source name passed to Log.Write and reported as the owner in GetAcquisitionLocked.
        /// </summary>
        private const string originator = "LaServiceSimulator";
        private bool loggingIsEnabled;

        /// <summary>
        /// Builds three channels for each of the three modes in the order spinning disk, structured
        /// illumination, widefield. Only the first channel of each mode is transmitted light and
        /// allows TL contrast. Then it builds four air objectives with magnification strings "1" to
        /// "4". Channel 1 and objective 1 become current, which agrees with the SpinningDisk start
        /// value of currentAcquisitionMode.
        /// </summary>
        public LaServiceSimulator(string dummyConfig)
        {
            AcquisitionChannel c1 = new AcquisitionChannel();
            c1.CanTLContrast = true;
            c1.ChannelName = "Spinning Disk 1";
            c1.IsTransmittedLight = true;
            c1.Mode = AcquisitionMode.SpinningDisk;
            c1.ChannelColor = Colors.Red;
            channels.Add(c1);

            AcquisitionChannel c2 = new AcquisitionChannel();
            c2.CanTLContrast = false;
            c2.ChannelName = "Spinning Disk 2";
            c2.IsTransmittedLight = false;
            c2.Mode = AcquisitionMode.SpinningDisk;
            c2.ChannelColor = Colors.Green;
            channels.Add(c2);

            AcquisitionChannel c3 = new AcquisitionChannel();
            c3.CanTLContrast = false;
            c3.ChannelName = "Spinning Disk 3";
            c3.IsTransmittedLight = false;
            c3.Mode = AcquisitionMode.SpinningDisk;
            c3.ChannelColor = Colors.Blue;
            channels.Add(c3);

            AcquisitionChannel c4 = new AcquisitionChannel();
            c4.CanTLContrast = true;
            c4.ChannelName = "Structured Illumination 1";
            c4.IsTransmittedLight = true;
            c4.Mode = AcquisitionMode.StructuredIllumination;
            c4.ChannelColor = Colors.Red;
            channels.Add(c4);

            AcquisitionChannel c5 = new AcquisitionChannel();
            c5.CanTLContrast = false;
            c5.ChannelName = "Structured Illumination 2";
            c5.IsTransmittedLight = false;
            c5.Mode = AcquisitionMode.StructuredIllumination;
            c5.ChannelColor = Colors.Blue;
            channels.Add(c5);

            AcquisitionChannel c6 = new AcquisitionChannel();
            c6.CanTLContrast = false;
            c6.ChannelName = "Structured Illumination 3";
            c6.IsTransmittedLight = false;
            c6.Mode = AcquisitionMode.StructuredIllumination;
            c6.ChannelColor = Colors.Green;
            channels.Add(c6);

            AcquisitionChannel c7 = new AcquisitionChannel();
            c7.CanTLContrast = true;
            c7.ChannelName = "Widefield 1";
            c7.IsTransmittedLight = true;
            c7.Mode = AcquisitionMode.Widefield;
            c7.ChannelColor = Colors.White;
            channels.Add(c7);

            AcquisitionChannel c8 = new AcquisitionChannel();
            c8.CanTLContrast = false;
            c8.ChannelName = "Widefield 2";
            c8.IsTransmittedLight = false;
            c8.Mode = AcquisitionMode.Widefield;
            c8.ChannelColor = Colors.Purple;
            channels.Add(c8);

            AcquisitionChannel c9 = new AcquisitionChannel();
            c9.CanTLContrast = false;
            c9.ChannelName = "Widefield 3";
            c9.IsTransmittedLight = false;
            c9.Mode = AcquisitionMode.Widefield;
            c9.ChannelColor = Colors.Teal;
            channels.Add(c9);

            currentChannel = c1;


            // The first objective uses property assignments and the rest use object initializers;
            // all four get the same fields, differing only in colour and magnification.
            ObjectiveInfo obj1 = new ObjectiveInfo();
            obj1.Empty = false;
            obj1.Immersion = ObjectiveImmersion.Air;
            obj1.MagColor = Colors.Red;
            obj1.Magnification = @"1";
            objectives.Add(obj1);

            ObjectiveInfo obj2 = new ObjectiveInfo() { Empty = false, Immersion = ObjectiveImmersion.Air, MagColor = Colors.Yellow, Magnification = @"2" };
            objectives.Add(obj2);

            ObjectiveInfo obj3 = new ObjectiveInfo() { Empty = false, Immersion = ObjectiveImmersion.Air, MagColor = Colors.Blue, Magnification = @"3" };
            objectives.Add(obj3);

            ObjectiveInfo obj4 = new ObjectiveInfo() { Empty = false, Immersion = ObjectiveImmersion.Air, MagColor = Colors.Cyan, Magnification = @"4" };
            objectives.Add(obj4);

            currentObjective = obj1;
        }

        #region test of logging
        /// <summary>
        /// Turns on profiling log output in SetStagePositionUm, the only member that checks this
        /// flag.
        /// </summary>
        public bool LoggingIsEnabled
        {
            set
            {
                loggingIsEnabled = value;
            }

            get
            {
                return loggingIsEnabled;
            }
        }
        #endregion
        /// <summary>
        /// Stores the requested position exactly as given, with no check against the 1000 x 1000
        /// range from GetStageRangeUm and no StagePositionUmChanged event.
        /// </summary>
        public void SetStagePositionUm(double x, double y)
        {
            if (loggingIsEnabled)
            {
                // Logged at Profiling severity, with the simulator named as originator, so the
                // calls can be told apart from a real service's entries.
                Log.Write(string.Format(@"SetStagePositionUm({0}, {1})", x, y), LogSeverity.Profiling, @"Developer1", originator);
            }
            try
            {
                currentStageXum = x;
                currentStageYum = y;
  
            }
            catch (FaultException e)
            {
                if (LaIsBusyException.IsLaBusy(e)) throw new LaIsBusyException(e);
                throw;
            }
        }

        /// <summary>
        /// Fixed stage range of 1000 by 1000 micrometres, independent of the current position.
        /// </summary>
        public Size GetStageRangeUm()
        {
            return new Size(1000, 1000);
        }

        public double GetFocusMinimumUm()
        {
            return 0;
        }

        /// <summary>
        /// Double.MaxValue together with a minimum of 0 gives an open-ended focus range, so
        /// range-based UI or checks accept any non-negative focus.
        /// </summary>
        public double GetFocusMaximumUm()
        {
            return Double.MaxValue;
        }

        public double GetFocusResolutionUm()
        {
            return focusResolutionUm;
        }

        public double GetFocusPositionUm()
        {
            return focusPositionUm;
        }

        /// <summary>
        /// Sets focus directly without raising FocusPositionUmChanged, so listeners must poll
        /// GetFocusPositionUm.
        /// </summary>
        public void SetFocusPositionUm(double z)
        {
            focusPositionUm = z;
        }

        public void SetFocusStepUm(double step)
        {
            focusStepUm = step;
        }

        /// <summary>
        /// Adds one step to the current focus. For example, with a step of 0.5 and a focus of 10,
        /// the focus becomes 10.5; a second call gives 11.
        /// </summary>
        public void FocusStepUp()
        {
            focusPositionUm += focusStepUm;
        }

        /// <summary>
        /// Subtracts one step and can take the focus below the reported minimum of 0. For example,
        /// a focus of 0.2 with a step of 0.5 becomes -0.3.
        /// </summary>
        public void FocusStepDown()
        {
            focusPositionUm -= focusStepUm;
        }


        /// <summary>
        /// Every acquisition entry point in the simulator throws NotImplementedException with the
        /// same message, so callers see an exception rather than an empty result.
        /// </summary>
        public void AcquireTileSet(double x1, double y1, double x2, double y2, 
            int horizPicCount, int vertPicCount, double overlapX, double overlapY, Guid guid, bool autofocus, double zStepUm)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void AcquireMultiChannelTileSet(double x1, double y1, double x2, double y2,
       int horizPicCount, int vertPicCount, double overlapX, double overlapY, Guid guid, bool autofocus, double zStepUm,
       List<ProtocolAcquisitionChannel> channels, ProtocolAcquisitionChannel autofocusChannel)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }
                
        public void AcquireSingleImage(Guid guid)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void AcquireZStack(ZStackInfo stackInfo, Guid guid)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void AcquireTimeLapse(int iterations, double interval_ms, List<ProtocolAcquisitionChannel> channels, Guid guid)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }


        /// <summary>
        /// Timing validation throws NotImplementedException without a message, unlike the
        /// acquisition methods.
        /// </summary>
        public void ValidateTimeLapseTiming(int iterations, double interval_ms, 
            List<ProtocolAcquisitionChannel> Channels, Guid guid)
        {
            throw new NotImplementedException();
        }

        public void AcquireZStackOverTime(ZStackInfo stackInfo, int iterations, double interval_ms, Guid guid)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void ValidateZStackOverTimeTiming(ZStackInfo stackInfo, int iterations, double interval_ms, Guid guid)
        {
            throw new NotImplementedException();
        }
        public void Acquire4DTileSet(double x1, double y1, double x2, double y2,
       int horizPicCount, int vertPicCount, double overlapX, double overlapY, Guid guid,
       ZStackInfo stackInfo, List<ProtocolAcquisitionChannel> channels)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void Acquire5DTileSet(double x1, double y1, double x2, double y2,
       int horizPicCount, int vertPicCount, double overlapX, double overlapY, Guid guid,
       ZStackInfo stackInfo, List<ProtocolAcquisitionChannel> channels, 
       int iterations, double interval_ms)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }
        public void Validate5DTileSetTiming(double x1, double y1, double x2, double y2, 
            int horizPicCount, int vertPicCount, double overlapX, double overlapY, Guid guid,
            ZStackInfo stackInfo, List<ProtocolAcquisitionChannel> Channels, int iterations, double interval_ms)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws for any channel, so callers cannot derive a Nyquist z-step from the simulator.
        /// </summary>
        public double GetNyquistZStepUm(AcquisitionChannel currentChannel)
        {
            throw new NotImplementedException();
        }

        public void StartLiveStream(Guid guid)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void StopLiveStream() 
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");

        }

        public void StartAutofocus(double zStepUm)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void AcquireSingleImageAtPosition(Guid guid, double x, double y)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void StopAcquisition()
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

    /// <summary>
    /// Fixed 10 x 10 micrometre field of view with 1 micrometre pixels, so one picture spans 10 x
    /// 10 pixels.
    /// </summary>
    public Size GetPictureSizeUm()
        {
            return new Size(10, 10);
        }

        public Size GetPixelSizeUm()
        {
            return new Size(1, 1);
        }

        public Version GetSoftwareVersion()
        {
            return new Version(10, 0);
        }

        public string GetMicroscopeModel()
        {
            return "LA Simulator";
        }

        /// <summary>
        /// Returns the last values stored by SetStagePositionUm, or the origin if it was never
        /// called.
        /// </summary>
        public Point GetStagePosition()
        {
            return new Point(currentStageXum, currentStageYum);
        }

        /// <summary>
        /// Reports the microscope as unlocked with an empty text.
        /// </summary>
        public MicroscopeLockInfo GetMicroscopeLocked()
        {
            return new MicroscopeLockInfo(false, string.Empty);
        }

        /// <summary>
        /// Reports acquisition as unlocked, with the originator constant in the lock info.
        /// </summary>
        public AcquisitionLockInfo GetAcquisitionLocked()
        {
            return new AcquisitionLockInfo(false, originator);
        }

        public double GetExposureMinMs()
        {
            return 0;
        }

        /// <summary>
        /// Like the focus range, the exposure range is open-ended at the top, and SetExposureMs
        /// stores any value without clamping.
        /// </summary>
        public double GetExposureMaxMs()
        {
            return Double.MaxValue;
        }

        public double GetExposureMs()
        {
            return exposureMs;
        }

        public void SetExposureMs(double exposure)
        {
            exposureMs = exposure;
        }

        public double GetIntensityMinPercent()
        {
            return 0;
        }

        /// <summary>
        /// The 0 to 100 range is only reported; SetIntensityPercent stores values outside it
        /// unchanged.
        /// </summary>
        public double GetIntensityMaxPercent()
        {
            return 100;
        }

        public double GetIntensityPercent()
        {
            return intensityPercent;
        }

        public void SetIntensityPercent(double intensity)
        {
            intensityPercent = intensity;
        }

        /// <summary>
        /// Enumerates every AcquisitionMode value in the order of its underlying value and skips
        /// only CalibrateTLAlign. Each call builds a new list, so callers may modify it.
        /// </summary>
        public List<AcquisitionMode> GetAcquisitionModes()
        {
            var modes = new List<AcquisitionMode>();
            var allModes = Enum.GetValues(typeof(AcquisitionMode));
            foreach (AcquisitionMode mode in allModes)
                if (mode != AcquisitionMode.CalibrateTLAlign)
                    modes.Add(mode);
            return modes;
        }

        public AcquisitionMode GetCurrentAcquisitionMode()
        {
            return currentAcquisitionMode;
        }

        /// <summary>
        /// Returns a new list of the channels whose Mode equals the argument. For Widefield this is
        /// Widefield 1, 2 and 3 in constructor order; for any mode without seeded channels it is
        /// empty.
        /// </summary>
        public List<AcquisitionChannel> GetAcquisitionChannels(AcquisitionMode mode)
        {
            return channels.Where(channel => channel.Mode == mode).ToList();
        }

        /// <summary>
        /// Switching the channel also switches the current acquisition mode to the channel's mode.
        /// For example, choosing Widefield 2 makes GetCurrentAcquisitionMode return Widefield. The
        /// channel must not be null, because its Mode is read after the channel field has been
        /// assigned.
        /// </summary>
        public void SetActiveAcquisitionChannel(AcquisitionChannel c, double exposureMs, double intensityPercent)
        {
            currentChannel = c;
            currentAcquisitionMode = c.Mode;
            this.exposureMs = exposureMs;
            this.intensityPercent = intensityPercent;
        }

        /// <summary>
        /// Delegates to SetActiveAcquisitionChannel, so the same channel, mode, exposure and
        /// intensity updates apply, and GetContrastEnhancement still throws afterwards.
        /// </summary>
        public void SetActiveAcquisitionChannelEx(AcquisitionChannel c, double exposureMs, double intensityPercent,
           ContrastEnhancementMethod contrastEnhancementMethod)
        {
            SetActiveAcquisitionChannel(c, exposureMs, intensityPercent);
        }


        public int GetObjectiveCount()
        {
            return objectives.Count;
        }

        /// <summary>
        /// Indexes straight into the list; any index outside 0 to 3 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public ObjectiveInfo GetObjectiveInfo(int index)
        {
            return objectives[index];
        }

        /// <summary>
        /// Finds the current objective's position by reference. It stays within 0 to 3 because
        /// currentObjective is only ever taken from the list.
        /// </summary>
        public int GetObjective()
        {
            return objectives.IndexOf(currentObjective);
        }

        /// <summary>
        /// Out-of-range indexes throw before the current objective changes. On success,
        /// ObjectiveChanged is raised directly with the new index, unlike the other setters, which
        /// raise no events.
        /// </summary>
        public void SetObjective(int index)
        {
            currentObjective = objectives[index];
            ObjectiveChanged?.Invoke(this, new ObjectiveChangedEventArgs(index));
        }

        public void Startup()
        {
        }

        public uint GetCameraMaxIntensity()
        {
            return 100;
        }

        /// <summary>
        /// Returns the same six steps, 0 to 5 micrometres, for every objective index, including
        /// indexes that have no objective.
        /// </summary>
        public List<double> GetZStepsForObjective(int objIndex)
        {
            return new List<double>(new[] {0.0, 1.0, 2.0, 3, 4, 5});
        }

        public void EditPredefinedExperiment(string expName)
        {
        }

        public void ExecutePredefinedExperiment(string expName)
        {
        }

        /// <summary>
        /// Camera chip queries return null and binning checks return false, so callers must treat
        /// the chip as unknown.
        /// </summary>
        public ChipInfo GetCameraChipInfo()
        {
            return null;
        }

        public void SetCameraChipInfo(ChipInfo chip)
        {
        }

        public ChipInfo GetMaximumChipWindow(int horizBin, int vertBin)
        {
            return null;
        }

        public bool IsBinningAvailable(int horizBin, int vertBin)
        {
            return false;
        }

        public void SetCameraAdvancedParameter(CameraParameterEnum paramName, double paramValue)
        {
        }

        public bool IsCameraAdvancedParameterAvailable(CameraParameterEnum paramName)
        {
            return false;
        }

        public double GetCameraAdvancedParameterValue(CameraParameterEnum paramName)
        {
            return 0;
        }

        public WellPlateDescription GetWellPlate()
        {
            return null;
        }

        /// <summary>
        /// Well queries return the origin and zero focus for any well, and the well plate itself is
        /// null.
        /// </summary>
        public Point GetWellStagePosition_um(Well w)
        {
            return new Point(0, 0);
        }

        public double GetWellFocusPosition_um(Well w)
        {
            return 0;
        }

        public void MoveStageToWell(Well w)
        {
        }

        public void FindFocusInWells(List<Well> wells, double zStep_um, Guid guid)
        {
        }


        public void AcquireWellPlateOverview(XYZPosition position, int horizPicCount, int vertPicCount,
            double overlapX, double overlapY, uint zStepUpCount, uint zStepDownCount, double zStep_um, 
            Guid guid, List<ProtocolAcquisitionChannel> channels, string fullFilePath)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void AcquireWellPlateTimeLapse(XYZPosition position, Guid guid,
        List<ProtocolAcquisitionChannel> channels, int repeat, bool waitForTrigger, string fullFilePath)
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        public void RecalibrateMicroscope()
        {
        }

        public void ResetAllWellsFocus()
        {
        }

        public void ResetInterlock()
        {
        }

        public void SetShadingCorrectionSaveChoice(ShadingCorrectionSaveChoice choice)
        {
            shadingCorrectionSaveChoice = choice;
        }

        public ShadingCorrectionSaveChoice GetShadingCorrectionSaveChoice()
        {
            return shadingCorrectionSaveChoice;
        }

        /// <summary>
        /// Uses an ordinal string comparison on the channel name. Only a channel named exactly
        /// "Spinning Disk 1" is reported as not correctable, and every other name returns true.
        /// Both the argument and its Channel must be non-null.
        /// </summary>
        public bool CanCorrectAcquisitionChannel(ProtocolAcquisitionChannel c)
        {
            return c.Channel.ChannelName != @"Spinning Disk 1";
        }

        /// <summary>
        /// Returns the same result as GetAcquisitionChannels for either cryo value.
        /// </summary>
        public List<AcquisitionChannel> GetAcquisitionChannelsCryo(AcquisitionMode mode, bool cryo)
        {
            return GetAcquisitionChannels(mode);
        }

        public bool HasInterlock()
        {
            return false;
        }

        /// <summary>
        /// Reports one custom button, which matches the single description GetCustomButton
        /// produces.
        /// </summary>
        public int GetCustomButtonCount()
        {
            return 1;
        }

        /// <summary>
        /// Builds a new 10 x 10 bitmap filled pixel by pixel with orange for any index, and returns
        /// it with tag 0. Each call creates a separate Bitmap, which the caller then holds and must
        /// dispose.
        /// </summary>
        public ButtonDescr GetCustomButton(int index) 
        {
            var image = new System.Drawing.Bitmap(10, 10);
            for (int i = 0; i < 10; i++)
                for (int j = 0; j < 10; j++)
                {
                    image.SetPixel(i, j, System.Drawing.Color.Orange);
                }
            return new ButtonDescr() {Image = image, TooltipText = @"Test Button", Tag = 0};
        }

        /// <summary>
        /// Blocks the calling thread for ten seconds and then starts an external process by
        /// executable name. Calling it on a UI thread freezes that thread for the whole delay.
        /// </summary>
        public void PressCustomButton(int tag)
        {
            Thread.Sleep(TimeSpan.FromSeconds(10));
            System.Diagnostics.Process.Start("Notepad.exe");
        }

        public int GetInfoBoardCount()
        {
            return infoBoards.Count;
        }

        /// <summary>
        /// The info board list is empty, so both this method and ActivateInfoBoard throw
        /// ArgumentOutOfRangeException for any index.
        /// </summary>
        public InfoBoardDescr GetInfoBoard(int index) 
        {
            return infoBoards[index];
        }

        public void ActivateInfoBoard(int index, bool active)
        {
            infoBoards[index].Active = active;
        }

        public void CalibrateTilt(XYZPosition pt1, XYZPosition pt2, XYZPosition pt3)
        {
        }

        public bool CanCorrectTilt()
        {
            return false;
        }

        public void UseTiltCorrection(bool doUse)
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so there is nothing for
        /// ExecutePredefinedExperiment to run.
        /// </summary>
        public List<string> GetPredefinedExperiments()
        {
            return new List<string>();
        }

        /// <summary>
        /// Apart from ObjectiveChanged, which SetObjective also raises, these events fire only when
        /// the matching explicit ILaServiceCallback method below is invoked.
        /// </summary>
        public event EventHandler<ImageAcquiredEventArgs> ImageAcquired;
        public event EventHandler<ImageAcquiredEventArgs> CorrectedImageAcquired;
        public event EventHandler<TileSetCompletedEventArgs> TileSetCompleted;
        public event EventHandler<PictureSizeUmEventArgs> PictureSizeUmChanged;
        public event EventHandler<PixelSizeUmEventArgs> PixelSizeUmChanged;
        public event EventHandler<StagePositionUmEventArgs> StagePositionUmChanged;
        public event EventHandler<FocusPositionUmEventArgs> FocusPositionUmChanged;
        public event EventHandler<StageRangeUmEventArgs> StageRangeUmChanged;
        public event EventHandler<MicroscopeLockedEventArgs> MicroscopeLockedChanged;
        public event EventHandler<AcquisitionLockedEventArgs> AcquisitionLockedChanged;
        public event EventHandler<ObjectiveChangedEventArgs> ObjectiveChanged;
        public event EventHandler StartupDone;
        public event EventHandler CameraMaxIntensityChanged;
        public event EventHandler<ErrorEventArgs> ErrorHappened;
        public event EventHandler MicroscopeRecalibrationDone;
        public event EventHandler WellPlateChanged;
        public event Action<double> TimeIntervalUpdated;
        public event EventHandler<InfoBoardEventArgs> InfoBoardChanged;
        public event EventHandler PredefinedExperimentsChanged;
        public event EventHandler<ExperimentDefinitionEventArgs> ExperimentDefined;
        public event EventHandler<NavCamOverviewAcquiredEventArgs> NavCamOverviewAcquired;

        /// <summary>
        /// Explicit implementations of the callback interface, which ILaServiceProxy must include
        /// for this syntax to compile. Each one forwards its argument to the same-named event with
        /// this instance as sender. The null-conditional Invoke reads the delegate once, so no
        /// handlers means no call.
        /// </summary>
        void ILaServiceCallback.ImageAcquired(ImageAcquiredEventArgs e)
        {
            ImageAcquired?.Invoke(this, e);
        }

        void ILaServiceCallback.CorrectedImageAcquired(ImageAcquiredEventArgs e)
        {
            CorrectedImageAcquired?.Invoke(this, e);

        }

        void ILaServiceCallback.TileSetCompleted(TileSetCompletedEventArgs e)
        {
            TileSetCompleted?.Invoke(this, e);

        }

        void ILaServiceCallback.PictureSizeUmChanged(PictureSizeUmEventArgs e)
        {
            PictureSizeUmChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.PixelSizeUmChanged(PixelSizeUmEventArgs e)
        {
            PixelSizeUmChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.StagePositionUmChanged(StagePositionUmEventArgs e)
        {
            StagePositionUmChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.FocusPositionUmChanged(FocusPositionUmEventArgs e)
        {
            FocusPositionUmChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.MicroscopeLockedChanged(MicroscopeLockedEventArgs e)
        {
            MicroscopeLockedChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.AcquisitionLockedChanged(AcquisitionLockedEventArgs e)
        {
            AcquisitionLockedChanged?.Invoke(this, e);

        }

        void ILaServiceCallback.StageRangeUmChanged(StageRangeUmEventArgs e)
        {
            StageRangeUmChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Raises the event with EventArgs.Empty because the callback carries no data.
        /// </summary>
        void ILaServiceCallback.CameraMaxIntensityChanged()
        {
            if (CameraMaxIntensityChanged != null) CameraMaxIntensityChanged(this, EventArgs.Empty);
        }

        void ILaServiceCallback.ObjectiveChanged(ObjectiveChangedEventArgs e)
        {
            ObjectiveChanged?.Invoke(this, e);
        }

        void ILaServiceCallback.StartupDone()
        { 
            StartupDone?.Invoke(this, EventArgs.Empty);
        }

        void ILaServiceCallback.ErrorHappened(ErrorEventArgs e)
        {
            ErrorHappened?.Invoke(this, e);

        }

        void ILaServiceCallback.MicroscopeRecalibrationDone()
        {
            MicroscopeRecalibrationDone?.Invoke(this, EventArgs.Empty);
        }

        void ILaServiceCallback.WellPlateChanged()
        {
            WellPlateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This event is a plain Action, so subscribers receive only the interval in milliseconds
        /// and no sender.
        /// </summary>
        void ILaServiceCallback.TimeIntervalUpdated(double interval_ms)
        {
            TimeIntervalUpdated?.Invoke(interval_ms);
        }

        void ILaServiceCallback.InfoBoardChanged(InfoBoardEventArgs e)
        {
            InfoBoardChanged?.Invoke(this, e);
        }

        void ILaServiceCallback.PredefinedExperimentsChanged()
        {
            PredefinedExperimentsChanged?.Invoke(this, EventArgs.Empty);
        }

        void ILaServiceCallback.ExperimentDefined(ExperimentDefinitionEventArgs e)
        {
            ExperimentDefined?.Invoke(this, e);
        }

        /// <summary>
        /// Both contrast enhancement accessors throw NotImplementedException without a message.
        /// </summary>
        public ContrastEnhancementMethod GetContrastEnhancement()
        {
            throw new NotImplementedException();
        }

        public void SetContrastEnhancement(ContrastEnhancementMethod method)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reports no navigation camera, which lets callers skip AcquireNavCamOverview, since that
        /// method throws.
        /// </summary>
        public bool IsNavCamPresent()
        {
            return false;
        }

        public void AcquireNavCamOverview()
        {
            throw new NotImplementedException(@"Acquisition not implemented on Simulator");
        }

        void ILaServiceCallback.NavCamOverviewAcquired(NavCamOverviewAcquiredEventArgs e)
        {
            NavCamOverviewAcquired?.Invoke(this, e);
        }
    }
}
