using IxbeVo;

namespace DrariDex
{
    /// <summary>
    /// Class <c>AffineCoefficients</c> models an Affine Matrix
    /// </summary>
    public class AffineCoefficients
    {
        /// <summary>
        /// Stored as six independent values; no check or normalization is done on them.
        /// </summary>
        private double m_A; 
        private double m_B; 
        private double m_C; 
        private double m_D; 
        private double m_E; 
        private double m_F; 
        

        /// <summary>
        /// initialize coeeficients
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="d"></param>
        /// <param name="e"></param>
        /// <param name="f"></param>
        public AffineCoefficients(double a, double b, double c, double d, double e, double f)
        {
            m_A = a; m_B = b; m_C = c;
            m_D = d; m_E = e; m_F = f;
        }

        public AffineCoefficients()
        {
        }
       
        /// <summary>
        /// A Coefficient
        /// </summary>
        public double A
        {
            get => m_A;
            set => m_A = value;
        }
        /// <summary>
        /// B Coefficient
        /// </summary>
        public double B
        {
            get => m_B;
            set => m_B = value;
        }
        /// <summary>
        /// C Coefficient
        /// </summary>
        public double C
        {
            get => m_C;
            set => m_C = value;
        }
        /// <summary>
        /// D Coefficient
        /// </summary>
        public double D
        {
            get => m_D;
            set => m_D = value;
        }
        /// <summary>
        /// E Coefficient
        /// </summary>
        public double E
        {
            get => m_E;
            set => m_E = value;
        }
        /// <summary>
        /// F Coefficient
        /// </summary>
        public double F
        {
            get => m_F;
            set => m_F = value;
        }
    }
}
