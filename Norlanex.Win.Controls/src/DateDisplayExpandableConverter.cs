using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// Designer converter for DateDisplayText that uses the text form "年,月,日" (DisplayYY,
	/// DisplayMM, DisplayDD), following the range converters.
	/// </summary>
	public class DateDisplayExpandableConverter : ExpandableObjectConverter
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
				// The owning date box is set again by NorlanexDateTextBox.DisplayText when the new
				// object is assigned.
				DateDisplayText display = new DateDisplayText(null);
				try
				{
					if (param.Length == 3)
					{
						display.DisplayYY = param[0];
						display.DisplayMM = param[1];
						display.DisplayDD = param[2];
					}
					return display;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
		{
			if ((destType == typeof(string)) && (value is DateDisplayText))
			{
				DateDisplayText v = (DateDisplayText)value;
				return v.DisplayYY + "," + v.DisplayMM + "," + v.DisplayDD;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
