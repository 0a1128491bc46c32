namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
    /// <summary>
    /// Settings tab of one nogging row; Index is the row's place among the noggings, from 0.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProviderBase
    {
        private static readonly string[] RomanNumbers = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };

        public int Index { get; set; }

        /// <summary>
        /// " II" for index 1, " III" for index 2 and so on; the first row (index 0) gets nothing.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            return index <= 0 ? "" : " " + ToRoman(index + 1);
        }

        private static string ToRoman(int number)
        {
            return number <= 10 ? RomanNumbers[number - 1] : "X" + ToRoman(number - 10);
        }
    }
}
