namespace FenlenixCardDuudah
{
    public partial class PMain
    {
        /// <summary>
        /// The EAN-13 (GS1) check digit of the first 12 digits: weights 1 and 3 from the left, then
        /// (10 - sum mod 10) mod 10.
        /// </summary>
        int CalculateChecksum(string first12Digits)
        {
            int sum = 0;
            for (int i = 0; i < 12; i++)
            {
                sum += (first12Digits[i] - '0') * (i % 2 == 0 ? 1 : 3);
            }
            return (10 - sum % 10) % 10;
        }
    }
}
