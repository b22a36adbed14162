/*
 * Declares two enums: three steps for adding a cloud location, and a disable, enable or do-nothing
 * choice.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows;

namespace Talderia.PrivacyProtectionTool {
    public enum EAddCloudLocationStep {
        Step1,
        Step2,
        Step3
    }

    public enum EChoice {
        Disable,
        Enable,
        DoNothing
    }
}
