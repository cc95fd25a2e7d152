/*
 * Tests the WPF markup extensions by calling ProvideValue directly, with a stub service provider
 * playing the XAML reader's target service. The tests check the greeting text and the string-based
 * multiply, which reads a dot as the decimal point even under a comma culture and formats its
 * result in the current culture. They also check that the typed multiply converts to the target
 * property's type, and that the assembly's compiled resources hold the main window. The culture
 * test sets CurrentCulture and restores it in a finally block.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Markup;
using _2_1_6_1_MarkupExtensions.MyWpfExtensions;
using Xunit;

namespace _2_1_6_1_MarkupExtensions.Tests
{
    public class MarkupExtensionsTests
    {
        // Hands out the target the way the XAML reader does: a DependencyProperty or a PropertyInfo.
        private class Target : IServiceProvider, IProvideValueTarget
        {
            public Target(object targetProperty) { TargetProperty = targetProperty; }
            public object TargetObject { get { return null; } }
            public object TargetProperty { get; private set; }
            /// <summary>
            /// Returns itself only for IProvideValueTarget and null for every other service type.
            /// </summary>
            public object GetService(Type serviceType) { return serviceType == typeof(IProvideValueTarget) ? this : null; }
        }

        /// <summary>
        /// Registered as int so the typed multiply has an int target: 3 × 2.5 = 7.5 is expected
        /// back as 8.
        /// </summary>
        private static readonly DependencyProperty CountProperty =
            DependencyProperty.Register("Count", typeof(int), typeof(MarkupExtensionsTests));

        [Fact]
        public void HelloWorldProvidesGreeting()
        {
            Assert.Equal("Hallo Welt", new HelloWorldExtension().ProvideValue(null));
        }

        [Fact]
        public void MultiplyParsesOperandsAndTreatsUnsetAsZero()
        {
            Assert.Equal("7.5", new MultiplyExtension("3", "2.5").ProvideValue(null));
            // Value2 is left unset, so the product is 0.
            Assert.Equal("0", new MultiplyExtension { Value1 = "3" }.ProvideValue(null));
            Assert.Throws<FormatException>(() => new MultiplyExtension("drei", "2").ProvideValue(null));
        }

        [Fact]
        public void MultiplyReadsMarkupDotOnCommaCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("7,5", new MultiplyExtension("3", "2.5").ProvideValue(null));
                // Value1 is a double and Value2 a string: 2.5 × 2.5 = 6.25, printed with a comma.
                Assert.Equal("6,25", new MultiplyExtension { Value1 = 2.5, Value2 = "2.5" }.ProvideValue(null));
            }
            finally
            {
                // Restores the culture so later tests are unaffected.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MultiplyTypesaveConvertsToTargetPropertyType()
        {
            var extension = new MultiplyTypesaveExtension(3, 2.5);
            Assert.Equal(8, extension.ProvideValue(new Target(CountProperty)));
            // A PropertyInfo target yields the unconverted 7.5.
            Assert.Equal(7.5, extension.ProvideValue(new Target(typeof(MultiplyTypesaveExtension).GetProperty("Value1"))));
            Assert.Null(extension.ProvideValue(null));
        }

        [Fact]
        public void ProgramHoldsItsStartupWindow()
        {
            var program = typeof(HelloWorldExtension).Assembly;
            // The WPF build stores compiled XAML in the "<assembly>.g.resources" stream under
            // lower-case keys.
            using (var reader = new ResourceReader(program.GetManifestResourceStream(program.GetName().Name + ".g.resources")))
                Assert.Contains("mainwindow.baml", reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key));
        }
    }
}
