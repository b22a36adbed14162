/*
 * Plain data for one script entry: localized text plus the two PowerShell script bodies.
 */
namespace Talderia.PrivacyProtectionTool
{
    public class ScriptItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string DisableScript { get; set; }
        public string EnableScript { get; set; }
    }
}
