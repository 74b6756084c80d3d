namespace ALVIMEX.Maths
{
    public class Percentage
    {
        public static double ComputeDiscount(double input, double percentage, double value)
        {
            return input - ComputeDiscountedPrice(input, percentage, value);
        }
        public static double ComputeDiscountedPrice(double input, double percentage, double value)
        {
            return ApplyPercentage(input, -percentage) - value;
        }
        public static double PercentageValue(double input, double percentage)
        {
            return input * Percentage2Rate(percentage);
        }
        public static double ApplyPercentage(double input, double percentage)
        {
            return input * (1.0 + Percentage2Rate(percentage));
        }
        /// <summary>
        /// Return input before a user has applied a percentage to input. 
        /// For example if a software make discount of 10% and and the user 
        /// wants to know the price before applying that discount (with Discounted Price):      
        /// </summary>
        /// <param name="input">Input price after user discount, e.g Discounted Price</param>
        /// <param name="percentage">Percentage discount use by user</param>
        /// <returns></returns>
        public static double UnapplyPercentage(double input, double percentage)
        {
            if ((1.0 + Percentage2Rate(percentage)) == 0) { return input; }
            return input / (1.0 + Percentage2Rate(percentage));
        }
        public static double Percentage2Rate(double percentage)
        {
            return percentage / 100.0;
        }
        public static double Rate2Percentage(double rate)
        {
            return rate * 100.0;
        }

        public static int Ratio2Percentage(int p, int q)
        {
            if (q == 0) { return 0; }
            return (int)Rate2Percentage((double)p / (double)q);
        }
        public static string Ratio2PercentageText(int p, int q)
        {
            return (Ratio2Percentage(p, q) .ToString()+ "%");
        }
    }
}
