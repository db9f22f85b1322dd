/*
 * Maps each BugyoGrade to a display title, a grade code and a version name through arrays indexed
 * by the enum's integer value; the connection form builds its grade table from GetTitle and
 * GetGrade. Any value outside 0 to 5 throws IndexOutOfRangeException.
 */
using Norlanex.Bugyo.Types;
using Norlanex.Types;

namespace PelreLio.Motocho.Win.App
{
    public static class BugyoGradeExtension
    {
        public static string GetTitle(this BugyoGrade grade)
        {
            // Entry i is the label of the member listed at position i, not necessarily the label
            // of the grade passed in.
            string[] title = new string[]{
                EnumLabelAttribute.GetLabel(BugyoGrade.STDN8)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.LANN8)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.ERPN8)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.STDN10)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.LANN10)
                ,EnumLabelAttribute.GetLabel(BugyoGrade.ERPN10)
                };
            return title[(int)grade];
        }

        public static string GetGrade(this BugyoGrade grade)
        {
            // Codes repeat: positions 0 and 3 both give STDN, 1 and 4 give LANN, and position 5
            // gives ERPN3.
            string[] names = new string[]{
                "STDN"
                ,"LANN"
                ,"ERPN"
                ,"STDN"
                ,"LANN"
                ,"ERPN3"
            };
            return names[(int)grade];
        }

        public static string GetVersion(this BugyoGrade grade)
        {
            string[] vesions = new string[]{
                BogyoDBVersion.i8.ToString()
                ,BogyoDBVersion.i8.ToString()
                ,BogyoDBVersion.i8.ToString()
                ,BogyoDBVersion.i10.ToString()
                ,BogyoDBVersion.i10.ToString()
                ,BogyoDBVersion.i10.ToString()
                };
            return vesions[(int)grade];
        }
    }
}
