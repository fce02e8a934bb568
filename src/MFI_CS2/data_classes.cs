/*
 * Three mutable holders of numeric values whose constructors reset every property to zero or
 * false, so a new instance carries no leftover state.
 */
namespace MFI_CS2
{
    class EM_Data
    {
        public double m_Em0 { get; set; }
        public double m_Em1 { get; set; }
        public double m_Em2 { get; set; }
        /// <summary>
        /// These int counts sit alongside the double values above and are zeroed separately.
        /// </summary>
        public int m_nEm0 { get; set; }
        public int m_nEm1 { get; set; }
        public int m_nEm2 { get; set; }
        public EM_Data()
        {
            m_Em0 = 0;
            m_Em1 = 0;
            m_Em2 = 0;
            m_nEm0 = 0;
            m_nEm1 = 0;
            m_nEm2 = 0;
        }
    }

    class MaxMin_Data
    {
        /// <summary>
        /// Nothing here keeps the minimum at or below the maximum; both start at zero.
        /// </summary>
        public double m_Xmax { get; set; }
        public double m_Xmin { get; set; }
        public double m_Ymax { get; set; }
        public double m_Ymin { get; set; }
        public bool m_LogX { get; set; }
        public bool m_LogY { get; set; }

        public MaxMin_Data()
        {
            // The float literal 0f widens to the double 0.0, so this is the same as assigning 0.
            m_Xmax = 0f;
            m_Xmin = 0f;
            m_Ymax = 0f;
            m_Ymin = 0f;
            m_LogX = false;
            m_LogY = false;
        }
    }

    class Mag_Data
    {
        public double m_MagX { get; set; }
        public double m_MagY { get; set; }

        public Mag_Data() { 
            m_MagX = 0f;
            m_MagY = 0f;
        }
    }


}
