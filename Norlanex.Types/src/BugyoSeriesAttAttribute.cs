/*
 * Attaches a BugyoSeries value to an enum field, and GetBugyoSeries reads it back by reflection
 * from the field named after the value.
 */
using System;

namespace Norlanex.Types {

	//OpenSourceにするため、属性のある記法はいやなんだけど、enumに対し属性も付加したい場合は
	// 新たに設定する方法がないため、属性にて設定

	[AttributeUsage(AttributeTargets.Field,
		AllowMultiple = false, Inherited = false)]
	public class BugyoSeriesAttAttribute : Attribute {
		private BugyoSeries _bugyoSeries;

		public BugyoSeriesAttAttribute(BugyoSeries bugyoSeries) {
			this._bugyoSeries = bugyoSeries;
		}

		public static BugyoSeries GetBugyoSeries(Enum value) {
			Type type = value.GetType();
			string name = Enum.GetName(type, value);
			BugyoSeriesAttAttribute[] atts
				= (BugyoSeriesAttAttribute[])type
					.GetField(name)
					.GetCustomAttributes(typeof(BugyoSeriesAttAttribute), false);

			// If the field has no BugyoSeriesAtt, atts is empty and this index throws
			// IndexOutOfRangeException.
			return atts[0]._bugyoSeries;
		}

	}
}
