using System;
using System.Collections.Generic;
using System.Linq;

namespace MFI_CS2
{
    class MFI_Calcu
    {
        /// ////////////////////////////////////////////////////
        /// Parameter

        private List<Double> m_aa = new List<Double>(); //obtain
        private List<Double> m_yb = new List<Double>();
        private List<Double> m_yc = new List<Double>();

        private Double[] em_Value = new Double[13]; //obtain
        private int[] em_Ma = new int[13]; //obtain

        private Double[,] m_Vv = new Double[6, 13];

        private EM_Data em_fomular = new EM_Data();

        public MFI_Calcu()
        {
            m_aa.Clear();
            m_yb.Clear();
            m_yc.Clear();
            em_Value.Initialize();
            em_Ma.Initialize();
            m_Vv.Initialize();
        }

        public int Max { get; set; } //h

        public int Ma { get; set; } //h Obtain

        public int Pattern { get; set; } //h

        public Double Xcc { get; set; }
        public Double Ycc { get; set; }
        public Double Cn { get; set; }

        public int Count_Aa()
        {
            return m_aa.Count();
        }

        public Double getAa_At(int index)
        {
            return m_aa[index];
        }
        public Double GetEm_Value(int pattern) {
            return em_Value[pattern];
        }

        public int GetEm_Ma(int pattern) {
            return em_Ma[pattern - 1];
        }

        public Double getEm_Ma_At(int index)
        {
            return em_Ma[index];
        }

        public EM_Data Get_Em_Fomular() {
            return em_fomular;
        }


        public void Cal_2(DataList org_xy)
        {
            int u = 1;
            int v = 0;
            int nn = org_xy.Count_OrgXY();
            do
            {
                v = nn - 2 * u;
                u = u + 1;
            } while (v > 1);

            int n0 = nn / 2;
            Double p1 = 0, q1 = 0, p2 = 0, q2 = 0;
            for (int i = 1; i <= n0; i++)
            {
                p1 = p1 + org_xy.GetOrgXY_At(i - 1).My_X;
                q1 = q1 + org_xy.GetOrgXY_At(i - 1).My_Y;
            }
            if (v == 1) { nn = nn - 1; }
            for (int i = n0 + 1; i <= nn; i++)
            {
                p2 = p2 + org_xy.GetOrgXY_At(i - 1).My_X;
                q2 = q2 + org_xy.GetOrgXY_At(i - 1).My_Y;
            }
            Double a, b;
            a = -(q2 - ((nn - n0) / n0) * q1) / (((nn - n0) / n0) * p1 - p2);
            b = (q1 - a * p1) / n0;
            m_aa.Insert(0, a);
            m_aa.Insert(1, b);
        }

        public void Step_1(int n, MFI_Calcu cal, DataList org_xy)
        {
            cal = Step_2(n, cal, org_xy);
            cal.em_fomular.m_Em0 = 9999;
            cal.em_fomular.m_Em1 = 9999;
            cal.em_fomular.m_Em2 = 9999;
            cal.em_fomular.m_nEm0 = 1;
            cal.em_fomular.m_nEm1 = 1;
            cal.em_fomular.m_nEm2 = 1;

            if (cal.Pattern == 0)
            {
                cal.em_fomular = Get_minEm(cal);
                return;
            }
            else
            {
                cal.em_fomular.m_nEm0 = cal.Pattern;
                cal.em_fomular.m_Em0 = cal.em_Value[cal.Pattern - 1];
                return;
            }
        }

        public EM_Data Get_minEm(MFI_Calcu cal)
        {
            int[] it = new int[3] { 0, 0, 0 };
            Double[] min_f = { 9999, 9999, 9999 };
            Double Abs_f = 0;
            EM_Data em_data = new EM_Data();

            for (int i = 0; i < 13; i++)
            { // Find minimum value
                Abs_f = Math.Abs(cal.em_Value[i]);
                if (min_f[0] > Abs_f)
                {
                    min_f[0] = Abs_f;
                    it[0] = i + 1;
                }
            } // EndForLoop

            for (int i = 0; i < 13; i++)
            { // Find minimum value
                Abs_f = Math.Abs(cal.em_Value[i]);
                if (min_f[1] > Abs_f && min_f[0] <= Abs_f && it[0] != i + 1)
                {
                    min_f[1] = Abs_f;
                    it[1] = i + 1;
                }
            } // EndForLoop

            for (int i = 0; i < 13; i++)
            { // Find minimum value
                Abs_f = Math.Abs(cal.em_Value[i]);
                if (min_f[2] > Abs_f && min_f[1] <= Abs_f && it[1] != i + 1 && it[0] != i + 1)
                {
                    min_f[2] = Abs_f;
                    it[2] = i + 1;
                }
            } // EndForLoop

            em_data.m_Em0 = min_f[0];
            em_data.m_Em1 = min_f[1];
            em_data.m_Em2 = min_f[2];
            em_data.m_nEm0 = it[0];
            em_data.m_nEm1 = it[1];
            em_data.m_nEm2 = it[2];
            return em_data;
        }

        public MFI_Calcu Step_2(int n, MFI_Calcu cal, DataList org_xy)
        {
            cal.Ma = 0;
            cal.Pattern = 0;
            for (int i = 0; i < 13; i++)
            {
                cal.em_Value[i] = 999999.9;
            }
            int p1 = org_xy.PI_Check(n);
            org_xy.Equlized_YA(n, p1);
            cal = Step_3to9(n, p1, cal, org_xy);
            if (cal.Pattern == 0)
            {
                p1 = Math.Abs(p1 - 2) + 1;
                org_xy.Equlized_YA(n, p1);
                cal = Step_3to9(n, p1, cal, org_xy);
            }
            else
            {
                return cal;
            }
            cal.Pattern = 0;
            return cal;
        }

        public MFI_Calcu Step_3to9(int n, int p1, MFI_Calcu cal, DataList org_xy)
        {
            int qst = 0;
            Double em = 0;
            if (p1 == 1)
            { //check Symmetry
                qst = 8;
            }
            else
            {
                qst = 5;
            }
            for (int i = 1; i <= qst; i++)
            {
                int e = Step3(p1, i);
                cal.Pattern = e;
                cal = Step4(n, e, cal, org_xy);
                int ma = cal.Max;
                int j = 1;
                do
                {
                    if (ma == -1)
                    {
                        em = 99999.99;
                        break;
                    }

                    em = Step5(n, j, cal);
                    if (Step6(em))
                    {
                        cal.em_Value[e - 1] = em;
                        cal.em_Ma[e - 1] = j;
                        cal.Pattern = e;
                        cal.Ma = j;
                        return cal;
                    }
                    j++;
                } while (j <= ma);
                cal.em_Value[e - 1] = em;
                cal.em_Ma[e - 1] = j - 1;
            }
            cal.Ma = 0;
            cal.Pattern = 0;
            return cal;
        }

        private int Step3(int p1, int i)
        {
            return (p1 - 1) * 8 + i;
        }

        private MFI_Calcu Step4(int n, int pattern, MFI_Calcu cal, DataList org_xy)
        {
            Initial_YBYC(n, cal);
            switch (pattern)
            {
                case 1:
                    cal = f_1(n, cal, org_xy);
                    break;
                case 2:
                    cal = f_2(n, cal, org_xy);
                    break;
                case 3:
                    cal = f_3(n, cal, org_xy);
                    break;
                case 4:
                    cal = f_4(n, cal, org_xy);
                    break;
                case 5:
                    cal = f_5(n, cal, org_xy);
                    break;
                case 6:
                    cal = f_6(n, cal, org_xy);
                    break;
                case 7:
                    cal = f_7(n, cal, org_xy);
                    break;
                case 8:
                    cal = f_8(n, cal, org_xy);
                    break;
                case 9:
                    cal = f_1(n, cal, org_xy);
                    break;
                case 10:
                    cal = f_2(n, cal, org_xy);
                    break;
                case 11:
                    cal = f_6(n, cal, org_xy);
                    break;
                case 12:
                    cal = f_7(n, cal, org_xy);
                    break;
                case 13:
                    cal = f_8(n, cal, org_xy);
                    break;
                default:
                    break;
            }
            return cal;
        }

        #region
        private void Initial_YBYC(int n, MFI_Calcu cal)
        {
            cal.Max = 0;
            cal.Xcc = 0;
            cal.Ycc = 0;
            cal.Cn = 0;
            for (int i = 0; i < n; i++)
            {
                cal.m_yb.Insert(i, 0);
                cal.m_yc.Insert(i, 0);
            }
        }
        #endregion

        private Double Step5(int n, int ma, MFI_Calcu cal)
        {
            Double[,] m_em = new Double[12, 12];
            Double em_max;

            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    m_em[i, j] = 0;
                }
            }

            for (int i = 0; i <= (n - 2); i++)
            {
                m_em[0, i] = cal.m_yb[i + 1] - cal.m_yb[i];
            }

            for (int j = 1; j <= ma; j++)
            {
                for (int i = 0; i < n - j - 1; i++)
                {
                    m_em[j, i] = m_em[j - 1, i + 1] - m_em[j - 1, i];
                }
            }

            em_max = Math.Abs(m_em[ma - 1, 0]);
            for (int i = 0; i <= n - ma - 1; i++)
            {
                Double Abs_f = Math.Abs(m_em[ma - 1, i]);
                if (em_max <= Abs_f)
                { em_max = Abs_f; }
            }

            return em_max;
        }

        private bool Step6(Double em)
        {
            Double em_alpha = 0.01;
            if (em < em_alpha)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public MFI_Calcu Final_Step(int ftype, MFI_Calcu cal, DataList org_xy)
        {
            int pattern = 0;
            switch (ftype)
            {
                case 0:
                    pattern = cal.em_fomular.m_nEm0;
                    break;
                case 1:
                    pattern = cal.em_fomular.m_nEm1;
                    break;
                case 2:
                    pattern = cal.em_fomular.m_nEm2;
                    break;
            }

            cal = Final_StepB(pattern, cal, org_xy);
            return cal;
        }

        public MFI_Calcu Final_StepB(int pattern, MFI_Calcu cal, DataList org_xy)
        {
            cal = Select_G(pattern, cal, org_xy);
            int n = org_xy.Count_OrgXY();
            cal.Ma = cal.Max;

            if (cal.Ma != -1)
            {
                cal = Cal_3(n, cal);
            }
            return cal;
        }

        #region
        private MFI_Calcu f_1(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;
            if (n <= 3) { max = 1; }
            else { max = n - 3; }
            if (cal.Pattern == 9) { max = 2; }
            else if (max >= 5) { max = 5; }
            while (n > kknn)
            {
                cal.m_yb[kknn] = org_xy.GetOrgXY_At(kknn).My_Ya;
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_2(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;
            if (n <= 3) { max = 1; }
            else { max = n - 3; }
            if (cal.Pattern == 10) { max = 2; }
            if (max >= 5) { max = 5; }
            while (n > kknn)
            {
                cal.m_yb[kknn] = 1 / org_xy.GetOrgXY_At(kknn).My_Ya;
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_3(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;
            if (n <= 3) max = 1;
            else max = 2;
            while (n > kknn)
            {
                cal.m_yb[kknn] = org_xy.GetOrgXY_At(kknn).My_Xa * org_xy.GetOrgXY_At(kknn).My_Ya;
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_4(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;
            if (n <= 3) max = 1;
            else max = 2;
            while (n > kknn)
            {
                cal.m_yb[kknn] = Math.Pow(org_xy.GetOrgXY_At(kknn).My_Xa, 2) * org_xy.GetOrgXY_At(kknn).My_Ya;
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_5(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;

            if (n <= 3) max = 1;
            else max = 2;
            while (n > kknn)
            {
                cal.m_yb[kknn] = org_xy.GetOrgXY_At(kknn).My_Xa / org_xy.GetOrgXY_At(kknn).My_Ya;
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_6(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            int max = 0;
            if (n <= 3) max = 1;
            else max = 2;
            while (n > kknn)
            {
                if (org_xy.GetOrgXY_At(kknn).My_Ya < 0)
                {
                    cal.m_yb[kknn] = -(Math.Log10(-org_xy.GetOrgXY_At(kknn).My_Ya));
                }
                else
                {
                    cal.m_yb[kknn] = Math.Log10(org_xy.GetOrgXY_At(kknn).My_Ya);
                }
                kknn++;
            }
            cal.Max = max;
            return cal;
        }

        private MFI_Calcu f_7(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            Double x0 = 0, y0 = 0;
            int i = 0;

            kknn = n / 2;
            i = 1;
            while (n >= i)
            {
                if (kknn == i)
                {
                    x0 = org_xy.GetOrgXY_At(kknn).My_X;
                    y0 = org_xy.GetOrgXY_At(kknn).My_Y;
                }
                else
                {
                    x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                    y0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                }
                if (org_xy.GetOrgXY_At(i - 1).My_Ya == y0)
                {
                    cal.Max = -1;
                    return cal;
                }
                Double p, q;
                p = org_xy.GetOrgXY_At(i - 1).My_Xa;
                q = org_xy.GetOrgXY_At(i - 1).My_Ya;
                cal.m_yb[i - 1] = (p - x0) / (q - y0);
                i++;
            }
            cal.Xcc = x0;
            cal.Ycc = y0;
            cal.Max = 1;
            return cal;
        }

        private MFI_Calcu f_8(int n, MFI_Calcu cal, DataList org_xy)
        {
            int kknn = 0;
            if (n == 2)
            {
                kknn = 1;
            }
            else
            {
                kknn = n / 3;
            }

            Double y1 = org_xy.GetOrgXY_At(kknn - 1).My_Ya; // Y3
            Double y2 = org_xy.GetOrgXY_At(2 * kknn - 1).My_Ya; // Y6
            Double x1 = org_xy.GetOrgXY_At(kknn - 1).My_Xa;
            Double x2 = org_xy.GetOrgXY_At(2 * kknn - 1).My_Xa;
            Double y4 = f_8y(kknn, f_8x(x1, x2), org_xy);
            if (y1 + y2 - 2 * y4 == 0)
            {
                cal.Max = -1;
                return cal;
            }
            Double cn = (y1 * y2 - Math.Pow(y4, 2)) / (y1 + y2 - 2 * y4);

            kknn = 1;
            while (n >= kknn)
            {
                if ((org_xy.GetOrgXY_At(kknn - 1).My_Ya <= cn) || (cn <= 0))
                {
                    cal.Max = -1;
                    return cal;
                }
                if (org_xy.GetOrgXY_At(kknn - 1).My_Ya < 0)
                {
                    cal.m_yb[kknn - 1] = -(Math.Log10(-org_xy.GetOrgXY_At(kknn - 1).My_Ya));
                }
                else
                {
                    cal.m_yb[kknn - 1] = Math.Log10(org_xy.GetOrgXY_At(kknn - 1).My_Ya);
                }
                kknn++;
            }//End Loop

            cal.Cn = cn;
            cal.Max = 1;
            return cal;
        }

        private Double f_8x(Double x1, Double x2)
        {
            return (Math.Sqrt(x1 * x2));
        }

        private Double f_8y(int ku, Double x, DataList org_xy)
        {
            Double y2, x2, y1, x1;
            Double dd, ee;
            y2 = org_xy.GetOrgXY_At(ku).My_Y; // K1
            y1 = org_xy.GetOrgXY_At(ku - 1).My_Y;
            x2 = org_xy.GetOrgXY_At(ku).My_X; // Dx
            x1 = org_xy.GetOrgXY_At(ku - 1).My_X;
            dd = (Math.Pow(10, 12) * (y2 - y1)) / (Math.Pow(10, 12) * (x2 - x1)); //K4
            ee = y1 + dd * (x - x1);
            return (ee);
        }
        #endregion

        public MFI_Calcu Select_G(int pattern, MFI_Calcu cal, DataList org_xy)
        {
            int n = org_xy.Count_OrgXY();
            Initial_YBYC(n, cal);
            for (int p1 = 0; p1 < 6; p1++)
            {
                for (int p2 = 0; p2 < 13; p2++)
                {
                    cal.m_Vv[p1, p2] = 0;
                }
            }

            cal.Pattern = pattern;
            switch (pattern)
            {
                case 1:
                    cal = f_1(n, cal, org_xy);
                    cal = g_1(n, cal, org_xy);
                    break;
                case 2:
                    cal = f_2(n, cal, org_xy);
                    cal = g_2(n, cal, org_xy);
                    break;
                case 3:
                    cal = f_3(n, cal, org_xy);
                    cal = g_3(n, cal, org_xy);
                    break;
                case 4:
                    cal = f_4(n, cal, org_xy);
                    cal = g_4(n, cal, org_xy);
                    break;
                case 5:
                    cal = f_5(n, cal, org_xy);
                    cal = g_5(n, cal, org_xy);
                    break;
                case 6:
                    cal = f_6(n, cal, org_xy);
                    cal = g_6(n, cal, org_xy);
                    break;
                case 7:
                    cal = f_7(n, cal, org_xy);
                    cal = g_7(n, cal, org_xy);
                    break;
                case 8:
                    cal = f_8(n, cal, org_xy);
                    cal = g_8(n, cal, org_xy);
                    break;
                case 9:
                    cal = f_1(n, cal, org_xy);
                    cal = g_9(n, cal, org_xy);
                    break;
                case 10:
                    cal = f_2(n, cal, org_xy);
                    cal = g_10(n, cal, org_xy);
                    break;
                case 11:
                    cal = f_6(n, cal, org_xy);
                    cal = g_11(n, cal, org_xy);
                    break;
                case 12:
                    cal = f_7(n, cal, org_xy);
                    cal = g_12(n, cal, org_xy);
                    break;
                case 13:
                    cal = f_8(n, cal, org_xy);
                    cal = g_13(n, cal, org_xy);
                    break;
                default:
                    break;
            }
            return cal;
        }

        #region
        private MFI_Calcu g_1(int n, MFI_Calcu cal, DataList org_xy)
        {
            int max = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                for (int j = 0; max >= j; j++)
                {
                    m_Vv[j, kknn] = Math.Pow(x0, j);
                }
                m_yc[kknn - 1] = org_xy.GetOrgXY_At(kknn - 1).My_Y;
            }
            return cal;
        }

        private MFI_Calcu g_2(int n, MFI_Calcu cal, DataList org_xy)
        {
            int ma = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                for (int j = 0; ma >= j; j++)
                {
                    Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                    m_Vv[j, kknn] = Math.Pow(x0, j);
                }
                Double y0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (y0 == 0) { Max = -1; }
                m_yc[kknn - 1] = (1 / y0);
            }
            return cal;
        }

        private MFI_Calcu g_3(int n, MFI_Calcu cal, DataList org_xy)
        {
            int ma = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                if (x0 == 0) Max = -1;
                if (ma == 1)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = 1 / x0;
                }
                if (ma == 2)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = x0;
                    m_Vv[2, kknn] = 1 / x0;
                }
                m_yc[kknn - 1] = org_xy.GetOrgXY_At(kknn - 1).My_Y;
            }
            return cal;
        }

        private MFI_Calcu g_4(int n, MFI_Calcu cal, DataList org_xy)
        {
            int ma = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                if (x0 == 0) Max = -1;
                if (ma == 1)
                {
                    m_Vv[0, kknn] = 1 / x0;
                    m_Vv[1, kknn] = 1 / (Math.Pow(x0, 2));
                }
                if (ma == 2)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = 1 / x0;
                    m_Vv[2, kknn] = 1 / (Math.Pow(x0, 2));
                }
                m_yc[kknn - 1] = org_xy.GetOrgXY_At(kknn - 1).My_Y;
            }
            return cal;
        }

        private MFI_Calcu g_5(int n, MFI_Calcu cal, DataList org_xy)
        {
            int ma = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                if (ma == 1)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = x0;
                }
                if (ma == 2)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = x0;
                    m_Vv[2, kknn] = (Math.Pow(x0, 2));
                }
                Double y0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (y0 == 0) Max = -1;
                m_yc[kknn - 1] = (org_xy.GetOrgXY_At(kknn - 1).My_X / y0);
            }
            return cal;
        }

        private MFI_Calcu g_6(int n, MFI_Calcu cal, DataList org_xy)
        {
            int ma = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                if (ma == 1)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = x0;
                }
                if (ma == 2)
                {
                    m_Vv[0, kknn] = 1;
                    m_Vv[1, kknn] = x0;
                    m_Vv[2, kknn] = Math.Pow(x0, 2);
                }
                Double y0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (y0 < 0)
                {
                    y0 = -y0;
                    m_yc[kknn - 1] = -(Math.Log10(y0));
                }
                else
                {
                    if (y0 == 0) Max = -1;
                    m_yc[kknn - 1] = Math.Log10(y0);
                }
            }
            return cal;
        }

        private MFI_Calcu g_7(int n, MFI_Calcu cal, DataList org_xy)
        {
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x = org_xy.GetOrgXY_At(kknn - 1).My_X;
                Double y = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (x == Xcc) continue; // (X-XC)/(Y-YC) is 0/0 at the centre point (XC, YC)
                m_Vv[0, kknn] = 1;
                m_Vv[1, kknn] = x;
                if (y == Ycc) Max = -1;
                m_yc[kknn - 1] = (x - Xcc) / (y - Ycc);
            }
            return cal;
        }

        private MFI_Calcu g_8(int n, MFI_Calcu cal, DataList org_xy)
        {
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double x0 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                Double y0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                m_Vv[0, kknn] = 1;
                m_Vv[1, kknn] = x0;
                m_yc[kknn - 1] = Math.Log10(Math.Abs(y0 - Cn));
            }
            return cal;
        }

        private MFI_Calcu g_9(int n, MFI_Calcu cal, DataList org_xy)
        {
            int max = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double b1 = Math.Log10(org_xy.GetOrgXY_At(kknn - 1).My_X);
                if (org_xy.GetOrgXY_At(kknn - 1).My_X == 0) Max = -1;
                Double b0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                for (int j = 0; max >= j; j++)
                {
                    if (b1 == 0)
                    {
                        m_Vv[j, kknn] = 0;
                        Max = -1;
                    }
                    else
                        m_Vv[j, kknn] = Math.Pow(b1, j);
                }
                m_yc[kknn - 1] = b0;
            }
            return cal;
        }

        private MFI_Calcu g_10(int n, MFI_Calcu cal, DataList org_xy)
        {
            int max = cal.Max;

            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double b1 = Math.Log10(org_xy.GetOrgXY_At(kknn - 1).My_X);
                if (org_xy.GetOrgXY_At(kknn - 1).My_X == 0) Max = -1;
                Double b0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                for (int j = 0; max >= j; j++)
                {
                    if (b1 == 0)
                    {
                        m_Vv[j, kknn] = 0;
                        Max = -1;
                    }
                    else
                        m_Vv[j, kknn] = Math.Pow(b1, j);
                }
                m_yc[kknn - 1] = (1 / b0);
                if (b0 == 0) Max = -1;
            }
            return cal;
        }

        private MFI_Calcu g_11(int n, MFI_Calcu cal, DataList org_xy)
        {
            int max = cal.Max;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double b1 = Math.Log10(org_xy.GetOrgXY_At(kknn - 1).My_X);
                if (org_xy.GetOrgXY_At(kknn - 1).My_X == 0) Max = -1;
                Double b0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (org_xy.GetOrgXY_At(kknn - 1).My_Y == 0) Max = -1;
                for (int j = 0; max >= j; j++)
                {
                    if (b1 == 0)
                    {
                        m_Vv[j, kknn] = 0; Max = -1;
                    }
                    else
                        m_Vv[j, kknn] = Math.Pow(b1, j);
                }
                m_yc[kknn - 1] = Math.Log10(b0);
            }
            return cal;
        }

        private MFI_Calcu g_12(int n, MFI_Calcu cal, DataList org_xy)
        {
            Double a = 0;
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double b1 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                if (b1 == 0) Max = -1;
                Double b0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                if (org_xy.GetOrgXY_At(kknn - 1).My_Y == 0) Max = -1;
                if (b1 == Xcc) continue; // (X-XC)/(Y-YC) is 0/0 at the centre point (XC, YC)
                m_Vv[0, kknn] = 1;
                m_Vv[1, kknn] = Math.Log10(org_xy.GetOrgXY_At(kknn - 1).My_X);
                Double D1 = (b1 - Xcc) * (Math.Pow(10, 6));
                Double D2 = (b0 - Ycc) * (Math.Pow(10, 6));
                if (b1 == 0)
                {
                    a = 1;
                }
                else
                {
                    a = D1 / D2;
                }
                m_yc[kknn - 1] = a;
            }
            return cal;
        }

        private MFI_Calcu g_13(int n, MFI_Calcu cal, DataList org_xy)
        {
            for (int kknn = 1; n >= kknn; kknn++)
            {
                Double b1 = org_xy.GetOrgXY_At(kknn - 1).My_X;
                Double b0 = org_xy.GetOrgXY_At(kknn - 1).My_Y;
                m_Vv[0, kknn] = 1;
                m_Vv[1, kknn] = Math.Log10(Math.Abs(b1));
                m_yc[kknn - 1] = Math.Log10(Math.Abs(b0 - Cn));
            }
            return cal;
        }
        #endregion

        private MFI_Calcu Cal_3(int n, MFI_Calcu cal)
        {
            Double[,] xm = new Double[6, 6];
            Double[] gg = new Double[6];
            for (int kknn = 0; n > kknn; kknn++)
            {
                cal.m_aa.Insert(kknn, 0);
            }
            int j;
            int s;
            int k;
            int m = cal.Ma;  // Max
            for (int i = 0; m >= i; i++)
            {
                for (j = 0; m >= j; j++)
                {
                    xm[i, j] = 0;
                    for (int kknn = 1; n >= kknn; kknn++)
                    {
                        xm[i, j] += cal.m_Vv[j, kknn] * cal.m_Vv[i, kknn];
                    }
                }
                gg[i] = 0;
                for (int kknn = 1; n >= kknn; kknn++)
                {
                    gg[i] += cal.m_yc[kknn - 1] * cal.m_Vv[i, kknn];
                }
            }
            for (s = 0; (m - 1) >= s; s++)
            {
                for (j = s + 1; m >= j; j++)
                {
                    Double cc = xm[j, s] / xm[s, s];
                    for (k = s; m >= k; k++)
                    {
                        xm[j, k] = xm[j, k] - cc * xm[s, k];
                    }
                    gg[j] -= cc * gg[s];
                }
            }
            cal.m_aa[m] = gg[m] / xm[m, m];
            for (s = (m - 1); 0 <= s; s--)
            {
                cal.m_aa[s] = gg[s];
                for (j = s + 1; m >= j; j++)
                {
                    cal.m_aa[s] -= xm[s, j] * cal.m_aa[j];
                }
                Double cc = cal.m_aa[s] / xm[s, s];
                cal.m_aa[s] = cc;
            }
            return cal;
        }

        public void ApproxGraph(MFI_Calcu cal, DataList org_xy, GraphList graph_xy)
        {
            int mm = 1000;
            graph_xy.removeGraphXY_AllData();
            int n = org_xy.Count_OrgXY();
            if (cal.Ma != -1)
            {
                Double x_min = org_xy.GetOrgXY_At(0).My_X;
                Double x_max = org_xy.GetOrgXY_At(n - 1).My_X;
                Double h = (x_max - x_min) / mm;
                for (int i = 0; mm >= i; i++)
                {
                    Double x_pt = x_min + h * i;
                    Double y = get_y(cal.Pattern, cal.Ma, x_pt, cal);
                    GraphXY b = new GraphXY(x_pt, y);
                    graph_xy.add_GraphXY(b);
                }
            }
        }

        public void ApproxGraph2(MFI_Calcu cal, DataList org_xy, GraphList graph_xy)
        {
            int mm = 1000;
            graph_xy.removeGraphXY_AllData();
            int n = org_xy.Count_OrgXY();
            Double x_min = org_xy.GetOrgXY_At(0).My_X;
            Double x_max = org_xy.GetOrgXY_At(n - 1).My_X;
            Double h = (x_max - x_min) / mm;
            for (int i = 0; mm >= i; i++)
            {
                Double x_pt = x_min + h * i;
                Double y = cal.getAa_At(1) + cal.getAa_At(0) * x_pt;
                GraphXY b = new GraphXY(x_pt, y);
                graph_xy.add_GraphXY(b);
            }
        }

        public Double get_y(int pattern, int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk = 0;
            switch (pattern)
            {
                case 1:
                    kk = Sg_1(ma, x_pt, cal);
                    break;
                case 2:
                    kk = Sg_2(ma, x_pt, cal);
                    break;
                case 3:
                    kk = Sg_3(ma, x_pt, cal);
                    break;
                case 4:
                    kk = Sg_4(ma, x_pt, cal);
                    break;
                case 5:
                    kk = Sg_5(ma, x_pt, cal);
                    break;
                case 6:
                    kk = Sg_6(ma, x_pt, cal);
                    break;
                case 7:
                    kk = Sg_7(ma, x_pt, cal);
                    break;
                case 8:
                    kk = Sg_8(ma, x_pt, cal);
                    break;
                case 9:
                    kk = Sg_9(ma, x_pt, cal);
                    break;
                case 10:
                    kk = Sg_10(ma, x_pt, cal);
                    break;
                case 11:
                    kk = Sg_11(ma, x_pt, cal);
                    break;
                case 12:
                    kk = Sg_12(ma, x_pt, cal);
                    break;
                case 13:
                    kk = Sg_13(ma, x_pt, cal);
                    break;
            }
            return kk;
        }

        private Double Sg_1(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            for (int kknn = 0; ma >= kknn; kknn++)
            {
                kk_f += cal.getAa_At(kknn) * Math.Pow(x_pt, kknn);
            }
            return kk_f;
        }

        private Double Sg_2(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            for (int kknn = 0; ma >= kknn; kknn++)
            {
                kk_f += cal.getAa_At(kknn) * Math.Pow(x_pt, kknn);
            }
            return (1 / kk_f);
        }

        private Double Sg_3(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.getAa_At(2);
            if (ma == 1)
            {
                kk_f = (b / x_pt) + a;
            }

            else if (ma == 2)
            {
                kk_f = (c / x_pt) + (b * x_pt) + a;
            }
            return kk_f;
        }

        private Double Sg_4(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.getAa_At(2);
            if (ma == 1)
            {
                kk_f = (b / Math.Pow(x_pt, 2)) + (a / x_pt);
            }

            else if (ma == 2)
            {
                kk_f = (c / Math.Pow(x_pt, 2)) + (b / x_pt) + a;
            }
            return kk_f;
        }

        private Double Sg_5(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.getAa_At(2);
            if (ma == 1)
            {
                kk_f = x_pt / ((b * x_pt) + a);
            }
            else if (ma == 2)
            {
                kk_f = x_pt / ((c * Math.Pow(x_pt, 2)) + (b * x_pt) + a);
            }

            return kk_f;
        }

        private Double Sg_6(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double kk_f = 0;
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.getAa_At(2);
            if (ma == 1)
            {
                kk_f = Math.Pow(10, ((b * x_pt) + a));
            }
            else if (ma == 2)
            {
                kk_f = Math.Pow(10, ((c * Math.Pow(x_pt, 2)) + (b * x_pt) + a));
            }
            return kk_f;
        }

        private Double Sg_7(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.Xcc;
            Double d = cal.Ycc;
            return (x_pt - c) / ((b * x_pt) + a) + d;
        }

        private Double Sg_8(int ma, Double x_pt, MFI_Calcu cal)
        {
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.Cn;
            return (Math.Pow(10, ((b * x_pt) + a)) + c);
        }

        private Double Sg_9(int ma, Double x_pt, MFI_Calcu cal)
        { // LogMFIa = a + b(logX)
            Double kk_f = 0;
            Double rr1 = 0;
            Double rr2 = Math.Log10(x_pt);
            for (int kknn = 0; ma >= kknn; kknn++)
            {
                if (rr2 == 0 && kknn > 0)
                {
                    rr1 = 0;
                }
                else
                    rr1 = Math.Pow(rr2, kknn);
                kk_f += cal.getAa_At(kknn) * rr1;
            }
            return kk_f;
        }

        private Double Sg_10(int ma, Double x_pt, MFI_Calcu cal)
        { // 1/(LogMFIa) = a + b(logX)
            Double kk_f = 0;
            Double rr1 = 0;
            Double rr2 = Math.Log10(x_pt);
            for (int kknn = 0; ma >= kknn; kknn++)
            {
                if (rr2 == 0 && kknn > 0)
                {
                    rr1 = 0;
                }
                else
                    rr1 = Math.Pow(rr2, kknn);
                kk_f += cal.getAa_At(kknn) * rr1;
            }
            return (1 / kk_f);
        }

        private Double Sg_11(int ma, Double x_pt, MFI_Calcu cal)
        { // LogMFIa = a + b(logX) ^2
            Double kk_f = 0;
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.getAa_At(2);
            if (ma == 1)
            {
                kk_f = Math.Pow(10, ((b * (Math.Log10(x_pt))) + a));
            }

            else if (ma == 2)
            {
                kk_f = Math.Pow(10, ((c * (Math.Pow((Math.Log10(x_pt)), 2))) + (b * (Math.Log10(x_pt))) + a));
            }

            return kk_f;
        }

        private Double Sg_12(int ma, Double x_pt, MFI_Calcu cal)
        { // (x-c)/MFIa = a + b(logX)
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.Xcc;
            Double d = cal.Ycc;
            return ((x_pt - c) / ((b * Math.Log10(x_pt)) + a) + d);
        }

        private Double Sg_13(int ma, Double x_pt, MFI_Calcu cal)
        { // LogMFIa = a + b*logX
            Double a = cal.getAa_At(0);
            Double b = cal.getAa_At(1);
            Double c = cal.Cn;
            return (Math.Pow(10, ((b * (Math.Log10(x_pt))) + a)) + c);
        }
    }

}
