/*
 * Markup extension that multiplies two double values and converts the product to the type of the
 * property it is assigned to. ProvideValue asks the service provider for the target, then reads
 * the property type from a DependencyProperty or a PropertyInfo.
 */
using System.Windows.Markup;
using System;
using System.Windows;
using System.Reflection;

namespace _2_1_6_1_MarkupExtensions.MyWpfExtensions
{
    [MarkupExtensionReturnType(typeof(object))]
    public class MultiplyTypesaveExtension : MarkupExtension
    {
        private double _Value1;
        private double _Value2;

        public MultiplyTypesaveExtension() : base()
        {
        }

        public MultiplyTypesaveExtension(double value1, double value2)
        {
            this.Value1 = value1;
            this.Value2 = value2;
        }

        /// <summary>
        /// ConstructorArgument links this property to the positional constructor parameter of the
        /// same name.
        /// </summary>
        [ConstructorArgument("value1")]
        public double Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }

        [ConstructorArgument("value2")]
        public double Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Without a service provider, no target type can be found, so null is returned.
            if (serviceProvider == null)
                return null;

            IProvideValueTarget provideValueTarget = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));

            double erg = Value1 * Value2;

            if (provideValueTarget.TargetProperty.GetType() == typeof(DependencyProperty))
            {
                DependencyProperty targetProperty = (DependencyProperty)provideValueTarget.TargetProperty;

                // Example: 3 × 2.5 gives 7.5, which stays 7.5 for a double property; a target type
                // double cannot convert to throws InvalidCastException.
                return Convert.ChangeType(erg, targetProperty.PropertyType);
            }
            else
            {
                PropertyInfo targetProperty = (PropertyInfo)provideValueTarget.TargetProperty;

                return Convert.ChangeType(erg, targetProperty.PropertyType);
            }
        }
    }
}
