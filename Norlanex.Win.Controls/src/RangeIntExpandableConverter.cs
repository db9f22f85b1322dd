/*
 * Converts between NorlanexIntRange and comma-separated text for the property grid, parsing each
 * part with Int32.Parse and reporting failures in a message box.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// Designer converter for NorlanexIntRange that uses the same "min,max" text form as the decimal
	/// range converter.
	/// </summary>
	public class RangeIntExpandableConverter : ExpandableObjectConverter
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
				string[] param = value.ToString().Split(new char[] { ',' });
				NorlanexIntRange range = new NorlanexIntRange();
				try
				{	
					// Text without exactly one comma yields a new range with both bounds 0, and an
					// empty part leaves that bound at 0.
					if (param.Length == 2)
					{
						if (param[1].Length > 0)
						{
							// Max is set before Min because both start at 0. For "3,10", Max
							// becomes 10 and then Min 3 passes, while setting Min first would
							// throw.
							range.Max = Int32.Parse(param[1]);
						}
						if (param[0].Length > 0)
						{
							range.Min = Int32.Parse(param[0]);
						}
					}
					return range;
				}
				catch (Exception ex)
				{
					// A parse failure or a setter's OverflowException, as from "-1,5" or "10,3",
					// is shown in a message box, and then the base converter handles the text.
					MessageBox.Show(ex.Message);
				}
			}
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if ((destType == typeof(string)) && (value is NorlanexIntRange))
			{
				NorlanexIntRange v = (NorlanexIntRange)value;
				int ivalue = v.Min;
				// Writes Min then Max, so a range of 3 and 10 becomes "3,10" and parses back the
				// same.
				return ivalue.ToString() + "," + v.Max;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
