using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// Designer converter that shows an NorlanexNumRange as editable "min,max" text and also expands it
	/// into its Min and Max sub-properties.
	/// </summary>
	public class RangeNumExpandableConverter : ExpandableObjectConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
		{
			if (t == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, t);
		}
		
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)
		{
			if (value is string)
			{
				// Splitting on a comma means input with any other number of commas is not parsed,
				// and a new range with both bounds at 0 comes back.
				string[] param = value.ToString().Split(new char[] { ',' });
				NorlanexNumRange num = new NorlanexNumRange();
				try
				{
					if (param.Length==2)
					{
						// Max must be set before Min. On a fresh range both bounds are 0, so
						// setting Min first would fail for "5,10", because 5 is greater than the
						// current Max of 0.
						if (param[1].Length > 0)
						{
							// Double.Parse uses the invariant culture, so the decimal separator
							// it accepts is always a period.
							num.Max = Double.Parse(param[1], CultureInfo.InvariantCulture);
						}
						// An empty side leaves that bound at 0. For example, ",10" gives Min 0 and
						// Max 10.
						if (param[0].Length > 0)
						{
							num.Min = Double.Parse(param[0], CultureInfo.InvariantCulture);
						}
					}
					return num;
				}
				catch (Exception ex)
				{
					// Parse and range errors are shown to the designer user here instead of being
					// thrown, and control falls through to the base conversion.
					MessageBox.Show(ex.Message); 
				}
			}
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if ((destType == typeof(string)) && (value is NorlanexNumRange))
			{
				NorlanexNumRange v = (NorlanexNumRange)value;
                double dvalue = v.Min;
				// Writes the same "min,max" layout that ConvertFrom reads, so the text
				// round-trips.
				return dvalue.ToString(CultureInfo.InvariantCulture) + "," + v.Max.ToString(CultureInfo.InvariantCulture);
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
