/*
 * Outcome of one script run for the results page: the requested choice plus whether execution
 * succeeded, from which the display states are derived.
 */
namespace Talderia.PrivacyProtectionTool
{
    public class ResItem
    {
        public string Name { get; set; }
        public EChoice Requested { get; set; }
        public bool Status { get; set; }
        public bool IsDisabled { get { return Requested == EChoice.Disable && Status; } }
        public bool IsEnabled { get { return Requested == EChoice.Enable && Status; } }
        /// <summary>
        /// A DoNothing request is never an error, whatever Status holds.
        /// </summary>
        public bool IsError { get { return (Requested == EChoice.Enable || Requested == EChoice.Disable) && !Status; } }
        public bool IsNotChanged { get { return Requested == EChoice.DoNothing; } }

    }
}
