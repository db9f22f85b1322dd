using Norlanex.Bugyo.Types;
using Norlanex.Types;

namespace PelreLio.Motocho.Win.App
{
    public static class BugyoGradeExtension
    {
        /// <summary>
        /// Each lookup indexes by the enum's integer value counted from STDN2, so the array order
        /// must follow BugyoGrade's declared order from STDN2 to ERPN3. Any other grade throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string GetTitle(this BugyoGrade grade)
        {
            string[] title = new string[]{
                EnumLabelAttribute.GetLabel(BugyoGrade.STDN2)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.LANN2)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.ERPN2)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.STDN3)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.LANN3)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.ERPN3)
                };
            return title[(int)grade - (int)BugyoGrade.STDN2];
        }

        public static string GetGrade(this BugyoGrade grade)
        {
            // The codes are persisted as the config Grade and compared elsewhere, e.g. "STDN"
            // clears the LAN flag. Changing a code changes stored meaning.
            string[] names = new string[]{
                "STDN"
                ,"LANN"
                ,"ERPN"
                ,"STDN"
                ,"LANN"
                ,"ERPN3"
            };
            return names[(int)grade - (int)BugyoGrade.STDN2];
        }

        public static string GetVersion(this BugyoGrade grade)
        {
            string[] vesions = new string[]{
                BogyoDBVersion.One.ToString()
                ,BogyoDBVersion.One.ToString()
                ,BogyoDBVersion.One.ToString()
                ,BogyoDBVersion.Three.ToString()
                ,BogyoDBVersion.Three.ToString()
                ,BogyoDBVersion.Three.ToString()
                };
            return vesions[(int)grade - (int)BugyoGrade.STDN2];
        }
    }
}
