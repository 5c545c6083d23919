/*
 * Holds four unsigned 64-bit tallies of compared and errored ones and zeros, all zeroed on
 * construction; public setters let any caller change them.
 */
namespace VirtualDUTdemo
{
    class ErrorCounter
    {
        public ErrorCounter()
        {
            this.comparedOnes = 0;
            this.comparedZeros = 0;
            this.erroredOnes = 0;
            this.erroredZeros = 0;
        }

        /// <summary>
        /// Repeats the constructor's zeroing, so a reused counter starts exactly like a new one.
        /// </summary>
        public void Reset()
        {
            this.comparedOnes = 0;
            this.comparedZeros = 0;
            this.erroredOnes = 0;
            this.erroredZeros = 0;
        }

        public  ulong comparedOnes { get; set; }
        public  ulong comparedZeros { get; set; }
        public  ulong erroredOnes { get; set; }
        public  ulong erroredZeros { get; set; }
    }
}
