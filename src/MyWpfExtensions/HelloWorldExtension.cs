/*
 * Markup extension that returns the fixed string "Hallo Welt" wherever XAML uses it, ignoring the
 * service provider.
 */
using System;
using System.Windows.Markup;

namespace _2_1_6_1_MarkupExtensions.MyWpfExtensions
{
    public class HelloWorldExtension : MarkupExtension
    {
        public HelloWorldExtension()
            : base()
        {
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return "Hallo Welt";
        }
    }
}
