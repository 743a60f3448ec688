/*
 * Describes a product's electrical ratings. EditOnline uses these ratings as input limits and
 * display precision: MinVolt to RealVolt and MinCurr to RealCurr bound the values a user may save.
 * VoltPoint and CurrPoint give the number of decimal places shown and kept.
 */
namespace Program_Software
{
    public class Product
    {
        public Product() { }

        private string name;

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private string model;

        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        private double specVolt;

        public double SpecVolt
        {
            get { return this.specVolt; }
            set { this.specVolt = value; }
        }

        private double specCurr;

        public double SpecCurr
        {
            get { return this.specCurr; }
            set { this.specCurr = value; }
        }

        private double minVolt;

        public double MinVolt
        {
            get { return this.minVolt; }
            set { this.minVolt = value; }
        }

        private double minCurr;

        public double MinCurr
        {
            get { return this.minCurr; }
            set { this.minCurr = value; }
        }

        private int channel;

        public int Channel
        {
            get { return this.channel; }
            set { this.channel = value; }
        }

        private double slewrate;

        public double Slewrate
        {
            get { return this.slewrate; }
            set { this.slewrate = value; }
        }

        /// <summary>
        /// Added to the spec value to give the upper limit, so it widens the range above SpecVolt
        /// when it is positive.
        /// </summary>
        private double remainderVolt;

        public double RemainderVolt
        {
            get { return this.remainderVolt; }
            set { this.remainderVolt = value; }
        }

        private double remainderCurr;

        public double RemainderCurr
        {
            get { return this.remainderCurr; }
            set { this.remainderCurr = value; }
        }

        /// <summary>
        /// Computed on each read, so it follows later changes to either field. For example,
        /// SpecVolt 30 plus RemainderVolt 1.5 gives an upper voltage limit of 31.5.
        /// </summary>
        public double RealVolt
        {
            get { return this.specVolt + this.remainderVolt; }
        }

        /// <summary>
        /// Computed on each read in the same way, as SpecCurr plus RemainderCurr.
        /// </summary>
        public double RealCurr
        {
            get { return this.specCurr + this.remainderCurr; }
        }

        /// <summary>
        /// Decimal places for voltage: with 2, EditOnline shows "0.00" and truncates 12.345 to
        /// 12.34.
        /// </summary>
        private int voltPoint;

        public int VoltPoint
        {
            get { return this.voltPoint; }
            set { this.voltPoint = value; }
        }

        /// <summary>
        /// Decimal places for current, applied to current in the same way as VoltPoint.
        /// </summary>
        private int currPoint;

        public int CurrPoint
        {
            get { return this.currPoint; }
            set { this.currPoint = value; }
        }
    }
}
