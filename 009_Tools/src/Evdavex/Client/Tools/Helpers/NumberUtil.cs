namespace Evdavex.Client.Tools.Helpers
{
    /// <summary>
    /// Number helpers.
    /// </summary>
    public static class NumberUtil
    {
        /// <summary>
        /// Performs a Fibonacci sequence.
        /// </summary>
        /// <param name="n">The nth fibonacci number in the sequence desired.</param>
        /// <returns>
        /// Returns the Fibonacci number.
        /// </returns>
        /// <remarks>
        /// http://rosettacode.org/wiki/Fibonacci_sequence
        /// </remarks>
        public static int Fibonacci(int n)
        {
            // The input is capped at 46, the largest index whose Fibonacci value, 1836311903, fits
            // in an int. Zero and negative inputs skip the loop and return 0. For example, n = 5
            // gives 0, 1, 1, 2, 3, 5, so the result is 5.
            if (n > 46) n = 46;
            int a = 0;
            int b = 1;
            for (int i = 0; i < n; i++)
            {
                int temp = a;
                a = b;
                b = temp + b;
            }
            return a;
        }
    }
}
