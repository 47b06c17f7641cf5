/*
 * Holds process-wide static settings: position and size values for several chart images, plus
 * record identifiers and a food type number. None are readonly, so any code may change them and
 * every later reader sees the new value.
 */
namespace DrawChartDLL
{
    public class PublicProperty
    {
        public PublicProperty() { }
        //垂直方向底部图片的宽高
        public static int directOddImageX = 620;
        public static int directOddImageY = 62;
        public static int directOddImageHeight = 135;
        public static int directOddImageWidth = 110;
        public static int directOddFloor = 280;

        /// <summary>
        /// Same starting values as the zj group below, but separate fields, so changing one group
        /// leaves the other alone.
        /// </summary>
        public static int tjImageX = 660;
        public static int tjImageY = 0;
        public static int tjImageHeight = 145;
        public static int tjImageWidth = 100;

        public static int zjCheckZS = 240;
        public static int zjImageX = 660;
        public static int zjImageY = 0;
        public static int zjImageHeight = 145;
        public static int zjImageWidth = 100;

        //档案
        public static string cid = "";
        public static string barCode = "";

        //食疗类型
        public static int FoodStyle = 0;

    }
}
