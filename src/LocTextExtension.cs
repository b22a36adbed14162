/*
 * XAML markup extension that looks up a localized string by key in the resource manager when the
 * markup is evaluated. The text is fixed at load time rather than updated through a binding.
 */
using Talderia.PrivacyProtectionTool.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Data;
using System.Windows.Markup;

namespace Talderia.PrivacyProtectionTool
{
    [ContentProperty(nameof(Path))]
    [MarkupExtensionReturnType(typeof(string))]
    public class LocTextExtension : MarkupExtension
    {
        [ConstructorArgument("key")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string Path { get; set; }

        public LocTextExtension() { }

        public LocTextExtension(string key) { this.Path = key; }

        /// <summary>
        /// Returns the extension itself when there is no service provider or target service. A
        /// missing key yields a question mark plus a trace message instead of an exception.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if(serviceProvider == null)
            {
                return this;
            }

            IProvideValueTarget pvt = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;

            if (pvt == null)
            {
                return this;
            }

            // Only direct property targets are supported; using the extension inside a Binding
            // throws.
            if(pvt.TargetObject is Binding)
            {
                throw new InvalidOperationException("Use as binding is not supported!");
            }

            var value = Resources.ResourceManager.GetString(Path);
            if(value == null)
            {
                value = "?";
                Trace.WriteLine(string.Format("Error: LocText: Not found value for key='{0}'", Path));
            }

            return value;
        }
    }
}
