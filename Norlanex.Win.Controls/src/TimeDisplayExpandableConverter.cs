using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// Designer converter for TimeDisplayText that uses the text form "hh,mm,ss" (DisplayHH,
	/// DisplayMM, DisplaySS), following the range converters.
	/// </summary>
	public class TimeDisplayExpandableConverter : ExpandableObjectConverter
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
				// The owning time box is set again by NorlanexTimeTextBox.DelimiterText when the
				// new object is assigned.
				TimeDisplayText display = new TimeDisplayText();
				try
				{
					if (param.Length == 3)
					{
						// Each separator is at most one character; TimeDisplayText throws
						// FormatException for longer text.
						display.DisplayHH = param[0];
						display.DisplayMM = param[1];
						display.DisplaySS = param[2];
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
			if ((destType == typeof(string)) && (value is TimeDisplayText))
			{
				TimeDisplayText v = (TimeDisplayText)value;
				return v.DisplayHH + "," + v.DisplayMM + "," + v.DisplaySS;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
