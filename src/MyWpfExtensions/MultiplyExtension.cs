using System.Windows.Markup;
using System;
using System.Globalization;

namespace _2_1_6_1_MarkupExtensions.MyWpfExtensions
{
    public class MultiplyExtension : MarkupExtension
    {
        private object _Value1;
        private object _Value2;

        public MultiplyExtension() : base()
        {
        }

        /// <summary>
        /// Positional markup arguments arrive as strings and are parsed later.
        /// </summary>
        public MultiplyExtension(string value1, string value2)
        {
            this.Value1 = value1;
            this.Value2 = value2;
        }

        [ConstructorArgument("value1")]
        public object Value1
        {
            get { return _Value1; }
            set { _Value1 = value; }
        }

        [ConstructorArgument("value2")]
        public object Value2
        {
            get { return _Value2; }
            set { _Value2 = value; }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // An unset value counts as zero, so a missing operand yields "0".
            if (Value1 == null)
                Value1 = 0;
            if (Value2 == null)
                Value2 = 0;

            // Both values are parsed as double via their invariant text form, so markup strings (which
            // write a dot whatever the machine culture) and numbers both work; non-numeric text throws
            // FormatException. Example: "3" and "2.5" give "7.5".
            return string.Format("{0}", double.Parse(Convert.ToString(Value1, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) * double.Parse(Convert.ToString(Value2, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
        }
    }
}
