/*
 * Attaches a display label to an enum field, and GetLabel returns that text by reading the
 * attribute from the field named after the value.
 */
using System;

namespace Norlanex.Types {
	[AttributeUsage(AttributeTargets.Field,
		AllowMultiple   =false,Inherited = false)]
	public class EnumLabelAttribute : Attribute {

		private string label;

		public EnumLabelAttribute(string label) {
			this.label = label;
		}

		/// <summary>
		/// A member with no label, such as HandyGrades.Standard_i, leaves atts empty, so atts[0]
		/// throws.
		/// </summary>
		public static string GetLabel(Enum value) {
			Type type = value.GetType();               
			string name = Enum.GetName(type, value); 
			EnumLabelAttribute[] atts 
				= (EnumLabelAttribute[])type.GetField(name)
					.GetCustomAttributes(typeof(EnumLabelAttribute), false);

			// The label may be empty, as it is for NorlanexProducts.None.
			return atts[0].label;
		}
	}
}
