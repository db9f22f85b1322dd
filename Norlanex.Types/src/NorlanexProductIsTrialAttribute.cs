/*
 * Flags an enum field as a trial edition or not, and IsTrial reads that flag back by reflection.
 */
using System;

namespace Norlanex.Types {
	[AttributeUsage(AttributeTargets.Field
		, AllowMultiple = false, Inherited = false)]
	public class NorlanexProductIsTrialAttribute : Attribute {

		private bool _isTrial;

		public NorlanexProductIsTrialAttribute(bool isTrial) {
			this._isTrial = isTrial;
		}

		public static bool IsTrial(Enum value) {
			Type type = value.GetType();
			string name = Enum.GetName(type, value);
			NorlanexProductIsTrialAttribute[] atts
				= (NorlanexProductIsTrialAttribute[])type
					.GetField(name)
					.GetCustomAttributes(typeof(NorlanexProductIsTrialAttribute), false);

			// Only the first attribute is read; a field without one leaves atts empty, so this
			// index throws.
			return atts[0]._isTrial;
		}
	}
}
