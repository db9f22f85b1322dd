/*
 * Tags an enum field with the NorlanexProducts it belongs to; every NorlanexSerialNoTypes member
 * carries one. GetNorlanexProduct reads the tag back by reflection from the field named after the
 * value.
 */
using System;

namespace Norlanex.Types {

	//OpenSourceにするため、属性のある記法はいやなんだけど、enumに対し属性も付加したい場合は
	// 新たに設定する方法がないため、属性にて設定

	[AttributeUsage(AttributeTargets.Field
		, AllowMultiple = false, Inherited = false)]
	public class NorlanexProductAttAttribute : Attribute {
		/// <summary>
		/// Series value read back through GetNorlanexProduct.
		/// </summary>
		private NorlanexProducts _product;

		public NorlanexProductAttAttribute(NorlanexProducts product) {
			this._product = product;
		}

		public static NorlanexProducts GetNorlanexProduct(Enum value) {
			Type type = value.GetType();
			// A value with no named member gives a null name, and GetField then throws
			// ArgumentNullException.
			string name = Enum.GetName(type, value);
			NorlanexProductAttAttribute[] atts
				= (NorlanexProductAttAttribute[])type
					.GetField(name)
					.GetCustomAttributes(typeof(NorlanexProductAttAttribute), false);

			return atts[0]._product;
		}

	}
}
