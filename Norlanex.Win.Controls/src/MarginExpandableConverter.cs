using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// Designer converter for MarginLocation that uses the text form "BoxWidth,Space,Left",
	/// following the range converters.
	/// </summary>
	public class MarginExpandableConverter : ExpandableObjectConverter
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
				// The owning date box is set again by NorlanexDateTextBox.LocationHosei when the
				// new object is assigned.
				MarginLocation margin = new MarginLocation(null);
				try
				{
					if (param.Length == 3)
					{
						if (param[0].Length > 0) margin.BoxWidth = Int32.Parse(param[0]);
						if (param[1].Length > 0) margin.Space = Int32.Parse(param[1]);
						if (param[2].Length > 0) margin.Left = Int32.Parse(param[2]);
					}
					return margin;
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
			if ((destType == typeof(string)) && (value is MarginLocation))
			{
				MarginLocation v = (MarginLocation)value;
				return v.BoxWidth.ToString() + "," + v.Space + "," + v.Left;
			}
			return base.ConvertTo(context, culture, value, destType);
		}
	}
}
