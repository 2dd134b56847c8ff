/*
 * Declares the contract through which the LA service calls back into its client, an empty proxy
 * interface that inherits it, and the enumerations that the service calls take. In the tests, each
 * callback method is matched by name to an event on the simulator, and invoking the method raises
 * that event with the same argument.
 */
namespace Rendario.Applications.Perseus.La.Interfaces
{
    // Calls that the LA service makes back on its client.
    public interface ILaServiceCallback
    {
        void ImageAcquired(ImageAcquiredEventArgs e);
        /// <summary>
        /// Takes the same argument type as ImageAcquired.
        /// </summary>
        void CorrectedImageAcquired(ImageAcquiredEventArgs e);
        void TileSetCompleted(TileSetCompletedEventArgs e);
        void PictureSizeUmChanged(PictureSizeUmEventArgs e);
        void PixelSizeUmChanged(PixelSizeUmEventArgs e);
        void StagePositionUmChanged(StagePositionUmEventArgs e);
        void FocusPositionUmChanged(FocusPositionUmEventArgs e);
        void MicroscopeLockedChanged(MicroscopeLockedEventArgs e);
        void AcquisitionLockedChanged(AcquisitionLockedEventArgs e);
        void StageRangeUmChanged(StageRangeUmEventArgs e);
        /// <summary>
        /// Like StartupDone, MicroscopeRecalibrationDone, WellPlateChanged and
        /// PredefinedExperimentsChanged, this takes no argument. Its event is raised with
        /// EventArgs.Empty.
        /// </summary>
        void CameraMaxIntensityChanged();
        void ObjectiveChanged(ObjectiveChangedEventArgs e);
        void StartupDone();
        void ErrorHappened(ErrorEventArgs e);
        void MicroscopeRecalibrationDone();
        void WellPlateChanged();
        /// <summary>
        /// The only callback that takes a bare double. Its event is an Action&lt;double&gt;, so its
        /// handler gets no sender.
        /// </summary>
        void TimeIntervalUpdated(double interval_ms);
        void InfoBoardChanged(InfoBoardEventArgs e);
        void PredefinedExperimentsChanged();
        void ExperimentDefined(ExperimentDefinitionEventArgs e);
        void NavCamOverviewAcquired(NavCamOverviewAcquiredEventArgs e);
    }

    // Client-side proxy of the LA service.
    public interface ILaServiceProxy : ILaServiceCallback
    {
    }

    public enum AcquisitionMode
    {
        SpinningDisk,
        StructuredIllumination,
        Widefield,
        /// <summary>
        /// The simulator leaves this mode out of GetAcquisitionModes and gives an empty channel
        /// list for it.
        /// </summary>
        CalibrateTLAlign
    }

    public enum ObjectiveImmersion
    {
        /// <summary>
        /// The sole member, so default(ObjectiveImmersion) is Air.
        /// </summary>
        Air
    }

    public enum ShadingCorrectionSaveChoice
    {
        Ask,
        Save,
        DontSave
    }

    public enum ContrastEnhancementMethod
    {
        None
    }

    /// <summary>
    /// No members, so only the default value 0 exists. The simulator reports it as not available.
    /// </summary>
    public enum CameraParameterEnum
    {
    }
}
