/*
 * Plain data holders passed between the LA service and its clients: channel and objective
 * descriptions, button and info-board descriptions, and two lock states. Most expose mutable
 * public fields. The two lock-info classes are set once in their constructors and are read-only
 * after that. The remaining classes declare no members.
 */
using System.Windows.Media;

namespace Rendario.Applications.Perseus.La.Interfaces
{
    public class AcquisitionChannel
    {
        public bool CanTLContrast;
        public string ChannelName;
        public bool IsTransmittedLight;
        public AcquisitionMode Mode;
        public Color ChannelColor;
    }

    public class ObjectiveInfo
    {
        /// <summary>
        /// A value-type Color from System.Windows.Media, unlike the System.Drawing image that
        /// ButtonDescr uses.
        /// </summary>
        public bool Empty;
        public ObjectiveImmersion Immersion;
        public Color MagColor;
        /// <summary>
        /// Held as text: the simulator's objective at index 3 reports "4".
        /// </summary>
        public string Magnification;
    }

    public class ProtocolAcquisitionChannel
    {
        public AcquisitionChannel Channel;
    }

    public class InfoBoardDescr
    {
        public bool Active;
    }

    public class ButtonDescr
    {
        public System.Drawing.Image Image;
        public string TooltipText;
        /// <summary>
        /// The tests pass this value back to PressCustomButton, so it selects the button for that
        /// call; the simulator's one button has tag 0.
        /// </summary>
        public int Tag;
    }

    public class MicroscopeLockInfo
    {
        /// <summary>
        /// Readonly fields, so a new instance is needed to report a different lock state.
        /// </summary>
        public readonly bool IsLocked;
        public readonly string LockedBy;

        public MicroscopeLockInfo(bool isLocked, string lockedBy)
        {
            IsLocked = isLocked;
            LockedBy = lockedBy;
        }
    }

    public class AcquisitionLockInfo
    {
        public readonly bool IsLocked;
        public readonly string LockedBy;

        public AcquisitionLockInfo(bool isLocked, string lockedBy)
        {
            IsLocked = isLocked;
            LockedBy = lockedBy;
        }
    }

    public class ZStackInfo
    {
    }

    public class ChipInfo
    {
    }

    public class WellPlateDescription
    {
    }

    public class Well
    {
    }

    public class XYZPosition
    {
    }
}
