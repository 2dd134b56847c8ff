/*
 * Event argument types for the LA service callbacks. Each derives from EventArgs, so a single
 * (object, EventArgs) handler can bind to any of their events. Only ObjectiveChangedEventArgs
 * carries data, the index of the new objective, which is fixed at construction; every other class
 * declares no members.
 */
using System;

namespace Rendario.Applications.Perseus.La.Interfaces
{
    public class ObjectiveChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Zero-based: with four objectives, the valid indices run 0 to 3.
        /// </summary>
        public readonly int Index;

        public ObjectiveChangedEventArgs(int index)
        {
            Index = index;
        }
    }

    public class ImageAcquiredEventArgs : EventArgs
    {
    }

    public class TileSetCompletedEventArgs : EventArgs
    {
    }

    public class PictureSizeUmEventArgs : EventArgs
    {
    }

    public class PixelSizeUmEventArgs : EventArgs
    {
    }

    public class StagePositionUmEventArgs : EventArgs
    {
    }

    public class FocusPositionUmEventArgs : EventArgs
    {
    }

    public class StageRangeUmEventArgs : EventArgs
    {
    }

    public class MicroscopeLockedEventArgs : EventArgs
    {
    }

    public class AcquisitionLockedEventArgs : EventArgs
    {
    }

    public class ErrorEventArgs : EventArgs
    {
    }

    public class InfoBoardEventArgs : EventArgs
    {
    }

    public class ExperimentDefinitionEventArgs : EventArgs
    {
    }

    public class NavCamOverviewAcquiredEventArgs : EventArgs
    {
    }
}
